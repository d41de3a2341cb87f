/*
 * Shows one asset-management device under authorisation analysis in the navigation tree, holding
 * the device and its folder-information records. Initialize must be called after construction,
 * because DisplayText reads Device.ShortName and Device stays null until it is set. Each time the
 * content is requested, the stored records are passed to the content view model. The context menu
 * creates a report for the enclosing customer, or asks for confirmation and deletes the device's
 * folder information on the server by device filter, removing this node from its parent only when
 * the server reports success.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AuthorisationAnalysis.Old;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AuthorisationAnalysis
{
    public class AuthorisationAnalysisDeviceTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly IReportManager _reportManager;

        public override string DisplayText => Device.ShortName;

        public AssetManagementDeviceDTO Device { get; set; }

        public IList<AssetManagementFolderInformationDTO> FolderInformations { get; set; }

        public AuthorisationAnalysisDeviceTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementServerService assetManagementServerService,
            IReportManager reportManager) : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;
            _reportManager = reportManager;
            Image = new BitmapImage(ResourceLinks.Windows);
            // Starts with an empty list so ContentViewModel has a non-null collection even if
            // Initialize is never called.
            FolderInformations = new List<AssetManagementFolderInformationDTO>();
            ContextMenu.Add(new MenuItemViewModel(CreateReport, LocalizedStrings.AuthorisationAnalysisDeviceTreeItemViewModel_ReportBerechtigungen, ResourceLinks.Images.Report));
            ContextMenu.Add(new MenuItemViewModel(DeleteInformations, LocalizedStrings.AuthorisationAnalysisDeviceTreeItemViewModel_GerätLöschen, ResourceLinks.Images.Delete));
        }

        public void Initialize(AssetManagementDeviceDTO deviceDTO, IList<AssetManagementFolderInformationDTO> folderInformations)
        {
            Device = deviceDTO;
            // Keeps the caller's list reference, so later changes the caller makes to that list
            // show up in the content view.
            FolderInformations = folderInformations;
        }

        public override object ContentViewModel
        {
            get
            {
                // Every read resolves the view model from the container and re-initializes it with
                // the current records, so the content always reflects the latest
                // FolderInformations.
                var authorisationAnalysisViewModel = IoC.Get<AuthorisationAnalysisViewModel>();
                authorisationAnalysisViewModel.Initialize(FolderInformations);
                return authorisationAnalysisViewModel;
            }
        }

        private async void CreateReport()
        {
            // Requires a CustomerTreeItemViewModel ancestor; the report filter restricts output to
            // that customer's I3D.
            var customerTreeItem = this.GetParent<CustomerTreeItemViewModel>();
            await _reportManager.CreateAndShowReport(customerTreeItem.Customer,
                f => f.CustomerI3D = customerTreeItem.Customer.I3D, ReportGroupFilter.All);
        }

        private async void DeleteInformations()
        {
            var result =
                DevExpress.Xpf.Core.DXMessageBox.Show(string.Format(LocalizedStrings.DeleteInformations_WollenSie0WirklichUnwiederruflichLöschen, Device.ShortName), LocalizedStrings.DeleteInformations_WirklichLöschen, MessageBoxButton.YesNo,
                    MessageBoxImage.Exclamation);

            if (result == MessageBoxResult.Yes)
            {
                // The using block disposes the loading window when the block ends, including after
                // the awaited delete finishes.
                using (LoadingWindow.Show($"{LocalizedStrings.DeleteInformations_Lösche}{Device.ShortName}"))
                {
                    Result deleteResult = await DeleteChildrenByParent();

                    if (deleteResult.IsSuccess)
                    {
                        // Parent may be null for a detached node; on a failed delete the node
                        // stays in the tree.
                        Parent?.Children.Remove(this);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every folder-information record whose DeviceI3D matches this device and returns
        /// the service result unchanged, with no confirmation dialog.
        /// </summary>
        public async Task<Result> DeleteChildrenByParent()
        {
            var result = await _assetManagementServerService.DeleteAssetManagementFolderInformationByFilter(new AssetManagementFolderInformationFilter
            {
                DeviceI3D = Device.I3D
            });

            return result;
        }
    }
}
