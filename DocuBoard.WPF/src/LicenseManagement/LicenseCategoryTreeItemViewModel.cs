/*
 * Shows one license category of a customer as a tree node whose children are that customer's
 * active license items in the category. Initialize stores the category and customer number, sets
 * the icon and starts LoadData without awaiting it. LoadData clears the children and rebuilds them
 * from the license service. The context-menu entry opens an editing dialog for a new item in this
 * category and reloads the children afterwards, so the new item shows up under the node.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.ViewModels.Main;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.LicenseManagement
{
    public class LicenseCategoryTreeItemViewModel : TreeItemViewModel
    {
        private readonly ILicensemanagerService _licenseService;
        private readonly IWindowManager _windowManager;

        public LicenseCategoryTreeItemViewModel(IEventAggregator eventAggregator, IWindowManager windowManager, ILicensemanagerService licenseService) : base(eventAggregator)
        {
            _windowManager = windowManager;
            _licenseService = licenseService;
            // The menu entry calls Add, which reads CustomerI3D and Category, and these are only
            // set by Initialize.
            ContextMenu.Add(new MenuItemViewModel(() => Add(), LocalizedStrings.Hinzufügen, ResourceLinks.Images.Neu));
        }

        public LicenseCustomerCategoryDTO Category { get; set; }

        public int CustomerI3D { get; set; }

        /// <summary>
        /// Reads Category directly, so Initialize must run before the node is displayed.
        /// </summary>
        public override string DisplayText => Category.Name;

        public void Initialize(LicenseCustomerCategoryDTO category, int customerI3D)
        {
            Category = category;
            Image = ImageHelper.ToImage(Category.Image);
            CustomerI3D = customerI3D;
            LoadData().Forget();
        }

        public override async Task LoadData()
        {
            // Clearing first makes a reload replace the list instead of appending the same items
            // again.
            Children.Clear();

            var result = await _licenseService.GetCustomLicenseItems(new GetCustomLicenseItemsRequest
            {
                Filter = new()
                {
                    LicenseCustomCategoryI3D = Category.I3D,
                    CustomerI3D = CustomerI3D,
                    IsActive = true
                }
            });

            // Items are sorted by name, and each is created and initialized in its own try block,
            // so a failing item is logged and skipped while the rest still load.
            foreach (var item in result.Data.OrderBy(x => x.Name))
            {
                try
                {
                    var vm = IoC.Get<LicenseTreeViewItem>();
                    Children.Add(vm);
                    vm.Initialize(item);
                }
                catch (Exception e)
                {
                    DocuBoardLogging.DocuBoardUiLogger.Error(e.Message, e);
                }
               
            }
        }

        private async void Add()
        {
            var vm = IoC.Get<LicenseManagementViewModel>();
            vm.Initialize(CustomerI3D, Category, null);
            // The reload starts once the dialog has closed.
            await _windowManager.ShowDialogAsync(vm, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight);

            LoadData().Forget();
        }

        protected override void OnIsSelected()
        {
        }

    }
}
