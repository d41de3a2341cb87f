/*
 * Shows the operating system of a Windows device as a tree node. LoadData takes the device from
 * the WindowsSystemTreeItemViewModel returned by GetParent, fetches its OS records from the asset
 * management service and keeps the first one in OS. The OS setter raises change notifications for
 * DisplayText and Data, which are computed from OS, so the tree label and the grid refresh once
 * loading finishes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software
{
    public class OperatingSystemTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementServerService;

        private AssetManagementOSDTO _os;

        public OperatingSystemTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService assetManagementServerService) : base(eventAggregator) 
        {
            _assetManagementServerService = assetManagementServerService;
            Image = new BitmapImage(Resources.ResourceLinks.Betriebssystem);
        }

        public AssetManagementOSDTO OS 
        {
            get => _os;
            private set 
            {
                // Set from Caliburn.Micro's PropertyChangedBase stores the value and raises a
                // notification for OS when the value differs.
                Set(ref _os, value);
                // DisplayText and Data have no backing fields, so bindings to them update only
                // through these explicit notifications.
                NotifyOfPropertyChange(() => DisplayText);
                NotifyOfPropertyChange(() => Data);
            }
        }

        /// <summary>
        /// Before loading, or when the service returns no record, the label is an empty string.
        /// </summary>
        public override string DisplayText => OS != null ? OS.ReportedOS : string.Empty;

        public override DisplayColumn[] Columns => new DisplayColumn[] {
                new DisplayColumn(LocalizedStrings.DeviceSelectionForLicenseRolloutView_Betriebssystem, nameof(AssetManagementOSDTO.ReportedOS), width: 200), 
                new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, nameof(AssetManagementOSDTO.Manufacturer), width: 140),
                new DisplayColumn(nameof(AssetManagementOSDTO.DisplayNameWithServicePack), nameof(AssetManagementOSDTO.DisplayNameWithServicePack)),
                new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, nameof(AssetManagementOSDTO.OSSerialNumber), width: 200),
                new DisplayColumn(LocalizedStrings.AssignJobToDevicesView_Architektur, nameof(AssetManagementOSDTO.Architecture)),
                new DisplayColumn(LocalizedStrings.MonWinRootTreeItemViewModel_Lizenzschlüssel, nameof(AssetManagementOSDTO.OSLicenseKey), width: 250),
                new DisplayColumn(LocalizedStrings.OperatingSystemTreeItemViewModel_Lizenztyp, nameof(AssetManagementOSDTO.LicenseType)),
                new DisplayColumn(LocalizedStrings.OperatingSystemTreeItemViewModel_Updatestand, nameof(AssetManagementOSDTO.UpdateState)),
            };

        /// <summary>
        /// A single row; while OS is null the array holds one null element.
        /// </summary>
        public override IList<object> Data => new[] { OS };

        public override async Task LoadData()
        {
            var osItem = this.GetParent<WindowsSystemTreeItemViewModel>();

            // Without the system node there is no device id, so OS stays unset.
            if(osItem == null)
            {
                return;
            }

            var result = await _assetManagementServerService.GetAllAssetManagementOs(osItem.Device.I3D);
            if(result == null)
            {
                return;
            }

            // Only the first record is kept, and an empty list sets OS to null. For example, a
            // device with two reported records shows only the one listed first.
            OS = result.Data.FirstOrDefault();
        }
    }
}
