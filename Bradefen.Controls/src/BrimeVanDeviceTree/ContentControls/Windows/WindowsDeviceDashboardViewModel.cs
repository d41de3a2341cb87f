/*
 * Builds the Windows device dashboard state: the device information for one device, plus a
 * software view model that loads that device's applications when asked. Initialize runs its work
 * on a thread-pool task and stores it in InitializeTask. First it reuses a matching entry from
 * DeviceInformation.LoadedDeviceInformation, or else creates a new entry and fetches it from the
 * data service. Both properties raise PropertyChanged, so bound views update as each value is set.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using JetBrains.Annotations;
using BrimeVanDeviceTree.ContentControls.DeviceSoftware;
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.Entities;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.Windows
{
    /// <summary>
    /// ViewModel especializado para dispositivos Windows
    /// </summary>
    public class WindowsDeviceDashboardViewModel: DeviceDashboardViewModel, INotifyPropertyChanged
    {
        private DeviceInformation _deviceInfo;
        private DeviceSoftwareViewModel _deviceSoftwareViewModel;
        
        /// <summary>
        /// Holds the task of the latest Initialize call, so code other than that caller can await
        /// its completion.
        /// </summary>
        public Task InitializeTask { get; private set; }

        public DeviceInformation DeviceInfo
        {
            get => _deviceInfo;
            set
            {
                if (Equals(value, _deviceInfo)) return;
                _deviceInfo = value;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// Obtiene información completa del dispositivo Windows
        /// </summary>
        private async Task<DeviceInformation> GetDeviceInformation(int deviceI3D, DataService webService)
        {
            // The shared cache is searched by device identifier first, and a null cache counts as
            // a miss.
            var deviceInfo = DeviceInformation.LoadedDeviceInformation?.FirstOrDefault(x => x.Device.I3D == deviceI3D);
            if (deviceInfo != null)
            {
                return deviceInfo;
            }
            
            // On a miss, a new instance is filled from the data service for this device and then
            // returned.
            deviceInfo = new DeviceInformation(webService);
            await deviceInfo.GetDeviceInformation(deviceI3D);
            return deviceInfo;
        }

        public override Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService)
        {
            // Because of Task.Run, DeviceInfo and DeviceSoftwareViewModel are set, and
            // PropertyChanged is raised, on a thread-pool thread rather than the caller's thread.
            return InitializeTask = Task.Run(async () =>
            {
                // DeviceInfo is set before the software view model is built, because that model's
                // loader reads DeviceInfo each time it runs.
                DeviceInfo = await GetDeviceInformation(deviceI3D, webService);

                // Inicializar submódulos
                DeviceSoftwareViewModel = new DeviceSoftwareViewModel(
                    async () => { await DeviceInfo.LoadApplications(); return DeviceInfo.Applications; });
            });
            
        }
        
        public DeviceSoftwareViewModel DeviceSoftwareViewModel
        {
            get => _deviceSoftwareViewModel;
            set
            {
                // Unlike DeviceInfo, this setter has no equality check, so each assignment raises
                // PropertyChanged.
                _deviceSoftwareViewModel = value;
                OnPropertyChanged();
            }
        }

        #region Eventos
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
