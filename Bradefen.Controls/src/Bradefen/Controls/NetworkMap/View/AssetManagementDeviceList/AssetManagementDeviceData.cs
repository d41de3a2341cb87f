using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using Bradefen.Controls.NetworkMap.View.DeviceDetails;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;

namespace Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList
{
    /// <summary>
    /// One SNMP device of the customer as shown in the device list and on the diagrams.
    /// </summary>
    public class AssetManagementDeviceData : BindableBase
    {
        private bool _hasDalrotiaInformation;
        private AssetManagementDeviceDalrotiaInformation _dalrotiaInformation;
        private DeviceDetailsViewModel _detailsViewModel;

        public int I3D { get; set; }
        public string DisplayMember { get; set; }
        public ToolTip ToolTip { get; set; }
        public string AssetType { get; set; }
        public ImageSource Image { get; set; }
        public AssetManagementSNMPDetailDTO SnmpDetails { get; set; }
        public List<AssetManagementDeviceData> ConnectedDevices { get; set; } = new List<AssetManagementDeviceData>();

        public DeviceDetailsViewModel DetailsViewModel
        {
            get => _detailsViewModel;
            set => SetProperty(ref _detailsViewModel, value, () => DetailsViewModel);
        }

        public bool HasDalrotiaInformation
        {
            get => _hasDalrotiaInformation;
            set => SetProperty(ref _hasDalrotiaInformation, value, () => HasDalrotiaInformation);
        }

        public AssetManagementDeviceDalrotiaInformation DalrotiaInformation
        {
            get => _dalrotiaInformation;
            set => SetProperty(ref _dalrotiaInformation, value, () => DalrotiaInformation);
        }

        /// <summary>
        /// A device is connected to every other device whose MAC address appears in its active ARP
        /// cache entries.
        /// </summary>
        public void DiscoverConnections(IList<AssetManagementDeviceData> allDevices)
        {
            var knownMacAddresses = (SnmpDetails?.SnmpArpAppCaches ?? new List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementSnmpArpAppCacheDTO>())
                .Where(f => f.IsActive && !string.IsNullOrWhiteSpace(f.MacAddress))
                .Select(f => f.MacAddress)
                .ToList();
            ConnectedDevices = allDevices
                .Where(f => f != this && f.SnmpDetails?.MacAddress != null && knownMacAddresses.Contains(f.SnmpDetails.MacAddress, StringComparer.OrdinalIgnoreCase))
                .ToList();
        }
    }
}
