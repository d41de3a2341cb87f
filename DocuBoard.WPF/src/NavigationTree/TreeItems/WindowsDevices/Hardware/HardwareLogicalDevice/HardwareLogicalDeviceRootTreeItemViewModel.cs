/*
 * Lists the logical drives of one device as child tree items and as grid rows. Initialize stores
 * the device id, and LoadData then fetches the drives, sorts them by volume name, rewrites their
 * capacity strings from bytes to whole gigabytes and adds one
 * HardwareLogicalDeviceTreeItemViewModel per drive. Data has no store of its own but is rebuilt
 * from the children's DTOs on each read, so every row object is the same instance a child holds,
 * which DetailsRequested relies on.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareLogicalDevice
{
    public class HardwareLogicalDeviceRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementService;
        /// <summary>
        /// This is set only by Initialize, so if LoadData runs first the service is queried with 0.
        /// </summary>
        private int _deviceId;

        public HardwareLogicalDeviceRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService assetManagementService) : base(eventAggregator)
        {
            _assetManagementService = assetManagementService;
            this.Image= new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Festplatte);
        }

        public override string DisplayText => LocalizedStrings.HardwareLogicalDeviceRootTreeItemViewModel_LogischeLaufwerke;

        /// <summary>
        /// Die Spalten angezeigt im DataExplorer
        /// </summary>
        public override DisplayColumn[] Columns
        {
            get
            {
                return
                [
                    new DisplayColumn(LocalizedStrings.HardwareLogicalDeviceRootTreeItemViewModel_LaufwerkName, nameof(AssetManagementLogicalDeviceDTO.VolumeName)),
                    new DisplayColumn(LocalizedStrings.HardwareLogicalDeviceRootTreeItemViewModel_FreieKapazitätInGB, nameof(AssetManagementLogicalDeviceDTO.FreeCapacity)),
                    new DisplayColumn(LocalizedStrings.HardwareLogicalDeviceRootTreeItemViewModel_MaximaleKapazitätInGB, nameof(AssetManagementLogicalDeviceDTO.MaxCapacity)),
                    new DisplayColumn(LocalizedStrings.BitlockerManagementView_BitlockerStatus, nameof(AssetManagementLogicalDeviceDTO.BitlockerStatus))
                ];
            }
        }

        /// <summary>
        /// Die Daten die bearbeitet genau diese Daten können im DataExplorer exportiert werden
        /// </summary>
        public override IList<object> Data => Children.OfType<HardwareLogicalDeviceTreeItemViewModel>().Select(f => f.LogicalDevice).ToList<object>();

        public void Initialize(int deviceId)
        {
            _deviceId = deviceId;
        }

        /// <summary>
        /// Children is not cleared first, so items added by an earlier call stay, and a second call
        /// adds the drives again.
        /// </summary>
        public override async Task LoadData()
        {
            var assetManagementLogicalDeviceDtosResult = await _assetManagementService.GetAllAssetManagementLogicalDeviceByDeviceI3D(_deviceId);
            // A null result adds no children, and neither does a result whose Data is null.
            if (assetManagementLogicalDeviceDtosResult?.Data != null)
            {
                foreach (var logicalDevice in assetManagementLogicalDeviceDtosResult.Data.OrderBy(x => x.VolumeName))
                {
                    if (long.TryParse(logicalDevice.FreeCapacity, out var freeCap))
                    {
                        // Three divisions by 1024 turn bytes into gigabytes using integer
                        // division, which drops the fraction: "2147483648" becomes "2" and
                        // "1610612736" becomes "1". A string that does not parse as a long is left
                        // as it came.
                        logicalDevice.FreeCapacity = (freeCap / 1024 / 1024 / 1024).ToString();
                    }

                    if (long.TryParse(logicalDevice.MaxCapacity, out var maxCap))
                    {
                        logicalDevice.MaxCapacity = (maxCap / 1024 / 1024 / 1024).ToString();
                    }

                    // The DTO is converted before Initialize, so the child only ever sees the
                    // gigabyte strings.
                    var logicalDeviceVm = IoC.Get<HardwareLogicalDeviceTreeItemViewModel>();
                    logicalDeviceVm.Initialize(logicalDevice);
                    Children.Add(logicalDeviceVm);
                }
            }
        }

        public override void DetailsRequested(object data)
        {
            // The match uses == against each child's LogicalDevice. Because Data hands out those
            // same DTO objects, a row taken from Data finds its child, and any other object
            // selects nothing.
            var child = Children.OfType<HardwareLogicalDeviceTreeItemViewModel>().FirstOrDefault(f => f.LogicalDevice == data);
            if (child != null)
                child.IsSelected = true;
        }
    }
}
