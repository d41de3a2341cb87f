/*
 * Root of the license tree for one customer. Initialize stores the customer, replaces Categories
 * with an empty collection, loads the active custom license categories from the service and adds
 * one category node per entry, sorted by name, each initialized with the same customer. On a
 * service error it returns an error result and Categories stays empty. SelectedCategory is set
 * from the view's selection handler.
 */
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.LicenseManagement
{
    public class LicenseTreeViewModel : TreeItemViewModel
    {
        private readonly ILicensemanagerService _licenseService;
        private BindableCollection<TreeItemViewModel> _categories;
        private int _customerI3D;
        private TreeItemViewModel _selectedCategory;

        public LicenseTreeViewModel(IEventAggregator eventAggregator, ILicensemanagerService licenseService) : base(
            eventAggregator)
        {
            _licenseService = licenseService;
        }

        public async Task<Result> Initialize(int customerI3D)
        {
            CustomerI3D = customerI3D;

            // A fresh collection on each call keeps repeated Initialize calls from appending to
            // earlier categories, and Set notifies bound views of the replacement.
            Categories = new BindableCollection<TreeItemViewModel>();

            var result = await _licenseService.GetCustomLicenseCategories(new GetCustomLicenseCategoriesRequest
            {
                Filter = new global::Bradefen.Interfaces.Monitoring.Inventories.LicenseCustomCategoryFilter
                {
                    // Only active categories are requested, so inactive ones never get a node.
                    IsActive = true
                }
            });

            if (result.IsError) return Result.AsError(result.Message);

            // For example, categories named Office, CAD and Backup are added in the order Backup,
            // CAD, Office.
            foreach (var licenseCustomerCategoryDto in result.Data.OrderBy(x => x.Name))
            {
                var category = IoC.Get<LicenseCategoryTreeItemViewModel>();
                category.Initialize(licenseCustomerCategoryDto, customerI3D);
                Categories.Add(category);
            }

            return Result.AsSuccess();
        }

        public BindableCollection<TreeItemViewModel> Categories
        {
            get { return _categories; }
            set { Set(ref _categories, value); }
        }

        public TreeItemViewModel SelectedCategory
        {
            get { return _selectedCategory; }
            set { Set(ref _selectedCategory, value); }
        }

        public int CustomerI3D
        {
            get { return _customerI3D; }
            set { Set(ref _customerI3D, value); }
        }

        public override string DisplayText { get; }
    }
}
