using Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList;
using DevExpress.Mvvm;

namespace Bradefen.Controls.NetworkMap.View.MultipleDeviceDetails
{
    /// <summary>
    /// Wraps one device of a multiple selection for the bulk actions.
    /// </summary>
    public class AssetManagementDeviceDataWithActions : BindableBase
    {
        public AssetManagementDeviceData DeviceData { get; }

        public AssetManagementDeviceDataWithActions(AssetManagementDeviceData deviceData)
        {
            DeviceData = deviceData;
        }
    }
}
