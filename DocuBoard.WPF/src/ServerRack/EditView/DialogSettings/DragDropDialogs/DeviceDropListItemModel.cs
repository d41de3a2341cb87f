/*
 * Describes one entry in a device drop list: a name plus an asset-management device, an SNMP
 * detail or both, marked by IsDevice and IsSnmp.
 */
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.DragDropDialogs
{
    public class DeviceDropListItemModel
    {
        public string Name { get; set; }
        public bool IsDevice { get; set; }
        public bool IsSnmp { get; set; }
        public AssetManagementDeviceDTO Device { get; set; }
        public AssetManagementSNMPDetailDTO Snmp { get; set; }

        public DeviceDropListItemModel()
        {
        }

        public DeviceDropListItemModel(string name, bool isDevice, bool isSnmp, AssetManagementDeviceDTO device = null, AssetManagementSNMPDetailDTO snmp = null)
        {
            Name = name;
            IsDevice = isDevice;
            IsSnmp = isSnmp;

            // Each object is kept only when its flag is true; passing one with a false flag leaves
            // that property null.
            if (IsDevice)
            {
                Device = device;
            }

            if (IsSnmp)
            {
                Snmp = snmp;
            }
        }
    }
}
