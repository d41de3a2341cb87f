using Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.DocumentationWizardArea;
using DevExpress.Mvvm;

namespace Bradefen.Controls.NetworkMap.View.DeviceDetails.Windows
{
    /// <summary>
    /// Windows details of one network map device, with the login data used for remote actions.
    /// </summary>
    public class WindowsDeviceDetailsViewModel : BindableBase
    {
        public AssetManagementDeviceDTO Device { get; }
        public AssetManagementDeviceData DeviceData { get; }
        public ActiveDirectoryLoginDataDTO ActiveDirectoryLoginData { get; }

        public WindowsDeviceDetailsViewModel(AssetManagementDeviceDTO device, AssetManagementDeviceData deviceData, ActiveDirectoryLoginDataDTO activeDirectoryLoginData)
        {
            Device = device;
            DeviceData = deviceData;
            ActiveDirectoryLoginData = activeDirectoryLoginData;
        }
    }
}
