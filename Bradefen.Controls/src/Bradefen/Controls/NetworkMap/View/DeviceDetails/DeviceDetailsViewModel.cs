/*
 * Builds the view model behind the device details view from one network map item. It creates an
 * SNMP details child only when the item carries SNMP data, and a Windows details child only when
 * it carries Windows data. Either child, both or neither may therefore be null, and the view has
 * to cope with that. The device data and the Active Directory login data are passed on only to the
 * Windows child.
 */
using Bradefen.Controls.DTO;
using Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList;
using Bradefen.Controls.NetworkMap.View.DeviceDetails.Snmp;
using Bradefen.Controls.NetworkMap.View.DeviceDetails.Windows;
using Bradefen.Data.WebServices.Sales.DocumentationWizardArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DevExpress.Mvvm;

namespace Bradefen.Controls.NetworkMap.View.DeviceDetails
{
    public class DeviceDetailsViewModel : BindableBase
    {
        private WindowsDeviceDetailsViewModel _windowsDeviceDetailsViewModel;
        private SnmpDeviceDetailsViewModel _snmpDeviceDetailsViewModel;
        public WindowsDeviceDetailsViewModel WindowsDeviceDetailsViewModel
        {
            get => _windowsDeviceDetailsViewModel;
            set => SetProperty(ref _windowsDeviceDetailsViewModel, value, () => WindowsDeviceDetailsViewModel);
        }
        public SnmpDeviceDetailsViewModel SnmpDeviceDetailsViewModel
        {
            get => _snmpDeviceDetailsViewModel;
            set => SetProperty(ref _snmpDeviceDetailsViewModel, value, () => SnmpDeviceDetailsViewModel);
        }
        /// <summary>
        /// The device must not be null. The two checks are independent, so an item with both SNMP
        /// and Windows data gets both children.
        /// </summary>
        public DeviceDetailsViewModel(AssetManagementNetworkMapItemDTO device, AssetManagementDeviceData deviceData, ActiveDirectoryLoginDataDTO activeDirectoryLoginData)
        {
            if (device.SNMPDevice != null)
            {
                SnmpDeviceDetailsViewModel = new SnmpDeviceDetailsViewModel(device.SNMPDevice);
            }
            if (device.WindowsDevice != null)
            {
                WindowsDeviceDetailsViewModel = new WindowsDeviceDetailsViewModel(device.WindowsDevice, deviceData, activeDirectoryLoginData);
            }
        }
    }
}
