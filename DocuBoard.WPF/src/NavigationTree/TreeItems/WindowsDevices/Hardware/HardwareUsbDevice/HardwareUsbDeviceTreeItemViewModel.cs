/*
 * Wraps one USB device record as a leaf of the navigation tree, labelled with the device caption
 * and offering that record alone as its grid data. It uses the same three columns as the USB root
 * node, which creates it through the container and calls Initialize with the record.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareUsbDevice
{
    public class HardwareUsbDeviceTreeItemViewModel : TreeItemViewModel
    {
        public HardwareUsbDeviceTreeItemViewModel(IEventAggregator eventAggegator) : base(eventAggegator)
        {
            Image = new BitmapImage(ResourceLinks.USB);
        }

        /// <summary>
        /// Set by Initialize, and it must be non-null before DisplayText is read because that
        /// getter dereferences it directly.
        /// </summary>
        public AssetManagementUSBDeviceDTO UsbDevice { get; set; }

        public override string DisplayText
        {
            get
            {
                // A null caption gives an empty label rather than null.
                return UsbDevice.Caption ?? "";
            }
        }

        public override System.Collections.Generic.IList<object> Data
        {
            // A one-row data set is rebuilt on each read, holding the same record reference the
            // root's Data exposes.
            get { return new object[] { UsbDevice }; }
        }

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

        public void Initialize(AssetManagementUSBDeviceDTO usbDevice)
        {
            UsbDevice = usbDevice;
        }
    }
}
