using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;

namespace Bradefen.Controls.NetworkMap.View.DeviceDetails.Snmp
{
    /// <summary>
    /// SNMP details of one network map device.
    /// </summary>
    public class SnmpDeviceDetailsViewModel : BindableBase
    {
        public AssetManagementSNMPDetailDTO Device { get; }

        public SnmpDeviceDetailsViewModel(AssetManagementSNMPDetailDTO device)
        {
            Device = device;
        }
    }
}
