/*
 * Builds the navigation-tree node that groups one device's USB devices. Initialize stores the
 * device id. LoadData fetches that device's USB records from the asset-management service and adds
 * a HardwareUsbDeviceTreeItemViewModel child for each. Data collects the records back from those
 * children for the grid, and DetailsRequested selects the child holding a record chosen there.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareUsbDevice
{
    public class HardwareUsbDeviceRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementService;
        /// <summary>
        /// This is 0 until Initialize runs, and LoadData sends whatever value is here to the
        /// service.
        /// </summary>
        private int _deviceId;

        public HardwareUsbDeviceRootTreeItemViewModel(IEventAggregator eventAggegator, IAssetManagementServerService assetManagementService) : base(eventAggegator)
        {
            _assetManagementService = assetManagementService;
            Image = new BitmapImage(ResourceLinks.USB);
        }

        public override string DisplayText
        {
            get
            {
                return LocalizedStrings.HardwareUsbDeviceRootTreeItemViewModel_USBGeräte;
            }
        }

        /// <summary>
        /// Matches HardwareUsbDeviceTreeItemViewModel.Columns entry for entry, so the list and the
        /// single-record view show the same three fields with the same widths.
        /// </summary>
        public override DisplayColumn[] Columns
        {
            get
            {
                return new[]
                {
                    new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, HardwareUsbDeviceConstants.ColumnNameDevicePnpId, width: 200),
                    new DisplayColumn(LocalizedStrings.Beschreibung, HardwareUsbDeviceConstants.ColumnNameCaption, width: 430),
                    new DisplayColumn(LocalizedStrings.PingCheckOutputResultDetailsView_Status, HardwareUsbDeviceConstants.ColumnNameStatus)
                };
            }
        }

        public override System.Collections.Generic.IList<object> Data
        {
            // Rebuilt from the children on every read. The list holds the same DTO references the
            // children keep, which DetailsRequested compares against.
            get { return Children.OfType<HardwareUsbDeviceTreeItemViewModel>().Select(f => (object)f.UsbDevice).ToList(); }
        }

        public void Initialize(int deviceId)
        {
            _deviceId = deviceId;
        }

        /// <summary>
        /// Appends to Children without clearing it, and a null result from the service adds no
        /// nodes. Each node is resolved from the container and initialized before it is added.
        /// </summary>
        public override async Task LoadData()
        {
            var result = await _assetManagementService.GetAllAssetManagementUsbDevice(_deviceId);
            if (result != null)
            {
                foreach (AssetManagementUSBDeviceDTO videoController in result.Data)
                {
                    var item = IoC.Get<HardwareUsbDeviceTreeItemViewModel>();
                    item.Initialize(videoController);
                    Children.Add(item);
                }
            }
        }

        public override void DetailsRequested(object data)
        {
            // Because data is typed object, this is a reference comparison. A record that is not
            // held by any child selects nothing.
            HardwareUsbDeviceTreeItemViewModel vc = Children.OfType<HardwareUsbDeviceTreeItemViewModel>().FirstOrDefault(f => f.UsbDevice == data);
            if (vc != null)
            {
                vc.IsSelected = true;
            }
        }
    }
}
