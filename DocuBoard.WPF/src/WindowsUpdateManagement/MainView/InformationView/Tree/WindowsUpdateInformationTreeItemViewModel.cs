/*
 * Shows one Windows update as a node in a navigation tree, labelled with the update's title, and
 * builds a child node for each of its child updates. Initialize stores the model and then calls
 * LoadData. LoadData creates each child through the IoC container and initializes it, so the whole
 * hierarchy of child updates is built recursively and synchronously. Each child model copies the
 * parent's customer, site, device, category, KB number and severity, with only the update itself
 * replaced.
 */
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.InformationView.Tree;

public class WindowsUpdateInformationTreeItemViewModel : TreeItemViewModel
{
    private WindowsUpdateInformationModel _windowsInformation;

    public WindowsUpdateInformationTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
    }

    public WindowsUpdateInformationModel WindowsInformation
    {
        get => _windowsInformation;
        set => Set(ref _windowsInformation, value);
    }

    /// <summary>
    /// Reads the model directly, so it is valid only after Initialize has assigned
    /// WindowsInformation.
    /// </summary>
    public override string DisplayText
    {
        get => WindowsInformation.Update.Title;
    }

    public void Initialize(WindowsUpdateInformationModel windowsInformationModel)
    {
        WindowsInformation = windowsInformationModel;
        // The returned task is always already completed, so ignoring it loses no work.
        LoadData();
    }

    public override Task LoadData()
    {
        // A null or empty child list ends the recursion.
        if (WindowsInformation.Update.ChildrenUpdates == null || !WindowsInformation.Update.ChildrenUpdates.Any())
        {
            return Task.CompletedTask;
        }

        foreach (var update in WindowsInformation.Update.ChildrenUpdates)
        {
            var model = new WindowsUpdateInformationModel(update, WindowsInformation.CustomerName, WindowsInformation.CustomerSiteName, WindowsInformation.DeviceName,
                WindowsInformation.CategoryName, WindowsInformation.KBNumber, WindowsInformation.Severity);
            var treeItem = IoC.Get<WindowsUpdateInformationTreeItemViewModel>();
            // Initializing the child runs its own LoadData, which descends one more level before
            // the child is inserted here.
            treeItem.Initialize(model);
            Children.AddSorted(treeItem, f => f.DisplayText, false);
        }
        return Task.CompletedTask;
    }
}
