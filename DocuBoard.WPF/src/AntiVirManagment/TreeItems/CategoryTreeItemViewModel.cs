/*
 * Tree node for a category. CategoryModel holds the name, the parent node and the object kind, and
 * the view model shows that name with a fixed image. Initialize stores the category first and then
 * resolves the policy and assignment through the base class, which does nothing unless both
 * collections are passed.
 */
using TaldaLia.Bradefen.WebServices.Client;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows;
using System.Windows.Media.Imaging;
using Bradefen.Interfaces.ItPlaner;
namespace DocuBoard.WPF.Views.AntiVirManagment.TreeItems;

public class CategoryModel
{
    public string Name { get; set; }
    public AntiVirBaseTreeItemViewModel Parent { get; set; }
    public ChecklistVirtualObjectKind Kind { get; set; }
}

public class CategoryTreeItemViewModel : AntiVirBaseTreeItemViewModel
{
    private CategoryModel _category;

    public CategoryModel Category
    {
        get => _category;
        set => Set(ref _category, value);
    }

    /// <summary>
    /// Reads Category directly, so it throws until Initialize has set a category.
    /// </summary>
    public override string DisplayText => Category.Name;

    public CategoryTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
        Image = new BitmapImage(ResourceLinks.Windows);
    }

    public void Initialize(CategoryModel category,
        BindableCollection<AssetManagementAntivirusPolicy> policies = null,
        BindableCollection<AntivirusDeviceConfigurationAssignment> policyAssignments = null)
    {
        Category = category;

        InitPolicy(policies, policyAssignments);
    }
}
