/*
 * Acts as the "own devices" root node for a customer. LoadData adds one
 * CustomDeviceKindTreeItemViewModel per active custom device category, sorted by name, and each
 * category node then loads that customer's inventories. Initialize stores the customer ids and
 * returns the instance for chaining; the customer I3D goes into the report filter. The context
 * menu offers a customer report and, when Features.DeleteCustomer is set, a bulk delete that works
 * through each category node.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DevExpress.Xpf.Core;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using Bradefen.Interfaces.Monitoring.Inventories;
using CategoryDto = Bradefen.Data.WebServices.Monitoring.Inventories.AssetManagementCustomDeviceCategoryDTO;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomDevices
{
    public class CustomDeviceRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementCustomDeviceService _customDeviceService;
        private readonly IReportManager _reportManager;
        /// <summary>
        /// Holds 0 until Initialize is called, and CreateReport uses it as it stands.
        /// </summary>
        private int _customerI3D;
        private int? _customerSiteI3D;

        public CustomDeviceRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementCustomDeviceService customDeviceService, IReportManager reportManager)
            : base(eventAggregator)
        {
            _customDeviceService = customDeviceService;
            _reportManager = reportManager;
            ContextMenu.Add(new MenuItemViewModel(CreateReport, LocalizedStrings.CustomDeviceRootTreeItemViewModel_CustomDeviceRootTreeItemViewModel_ReportEigeneGeräte, ResourceLinks.Images.Report));
            Image = new BitmapImage(ResourceLinks.OwnInventar);
            if (Features.DeleteCustomer)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteChildren, LocalizedStrings.CustomDeviceRootTreeItemViewModel_CustomDeviceRootTreeItemViewModel_AlleGeräteLöschen, ResourceLinks.Images.Delete));
            }
        }

        public override string DisplayText => LocalizedStrings.CustomDeviceRootTreeItemViewModel_EigeneGeräte;

        public CustomDeviceRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override async Task LoadData()
        {
            // Categories are requested without a customer filter; each category node narrows by
            // customer when it loads its devices.
            var categoriesResult = await _customDeviceService.GetCustomDeviceCategories(new CustomDeviceCategoryFilter()
            {
                OnlyActive = true
            });
            var categories = categoriesResult.Data;

            // A null Data leaves the root without category children.
            if (categories == null)
            {
                return;
            }
            foreach (var customDeviceCategory in categories.OrderBy(x => x.Name))
            {
                var kindTreeItem = IoC.Get<CustomDeviceKindTreeItemViewModel>();
                kindTreeItem.Initialize(customDeviceCategory);
                Children.Add(kindTreeItem);
            }
        }

        private async void DeleteChildren()
        {
            var result = DevExpress.Xpf.Core.DXMessageBox.Show(LocalizedStrings.CustomDeviceKindTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleGeräteUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.Yes)
            {
                using (var loadingWindow = LoadingWindow.Show(LocalizedStrings.CustomDeviceKindTreeItemViewModel_DeleteChildren_GeräteLöschen))
                {
                    // The cast requires every child to be a category node; ToList takes a snapshot
                    // because children are removed inside the loop.
                    foreach (CustomDeviceKindTreeItemViewModel viewModel in Children.ToList())
                    {
                        // A category node is removed only if every device under it was
                        // deactivated; if any failed, the node stays in the tree with no message.
                        var childResult = await viewModel.DeleteChildrenByParent();
                        if (childResult.IsSuccess)
                        {
                            Children.Remove(viewModel);
                        }
                    }
                }
            }
        }

        #region Reports
        
        /// <summary>
        /// The report is built for the Customer of the nearest CustomerTreeItemViewModel ancestor,
        /// within the Customer report group.
        /// </summary>
        private async void CreateReport()
        {
            var parent = GetParent<CustomerTreeItemViewModel>();
            await _reportManager.CreateAndShowReport(parent.Customer, f =>
            {
                // The filter takes the id stored by Initialize, not the ancestor's Customer.I3D.
                f.CustomerI3D = _customerI3D;
            }, ReportGroupFilter.Customer);
        }

        #endregion
    }
}
