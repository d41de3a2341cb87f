/*
 * Loads the SNMP asset detail of one device and exposes it as a bindable property for the SNMP
 * dashboard. Initialize builds a request filtered to the given device identifier, awaits the data
 * service and stores the first returned record through SnmpDevice. That setter raises
 * PropertyChanged, so bound views refresh once the data arrives.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.RestRequests;
using JetBrains.Annotations;
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.Snmp
{
    /// <summary>
    /// ViewModel especializado para dispositivos SNMP
    /// </summary>
    public class SnmpDeviceDashboardViewModel : DeviceDashboardViewModel, INotifyPropertyChanged
    {
        private AssetManagementSNMPDetailDTO _snmpDevice;

        public override async Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService)
        {
            // The filter lists only the given device identifier, and the settings argument is not
            // used here.
            var request = new GetAllAssetManagementSNMPDetailByCustomerRequest()
            {
                LoadInfo = new AssetManagementSNMPDetailLoadInfo(),
                Filter = new AssetManagementSNMPDetailFilter
                {
                    I3Ds = new List<int> { deviceI3D }
                }
            };

            var snmpDetailsResult = await webService.GetSnmpDetailsByFilter(request);
            // FirstOrDefault gives null when no record comes back, and that null is stored and
            // announced like any other value.
            SnmpDevice = snmpDetailsResult.Data.FirstOrDefault();
        }

        /// <summary>
        /// Gets or sets the information about the selected SNMP device.
        /// </summary>
        /// <value>
        /// The SNMP device.
        /// </value>
        public AssetManagementSNMPDetailDTO SnmpDevice
        {
            get => _snmpDevice;
            set
            {
                // Assigning an equal value returns early, so no PropertyChanged is raised and
                // bound views are not refreshed needlessly.
                if (Equals(value, _snmpDevice))
                {
                    return;
                }

                _snmpDevice = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
