/*
 * Supplies the Linux dashboard with a DeviceInformation object for one device. Initialize first
 * reuses an entry from the static DeviceInformation.LoadedDeviceInformation list whose Device.I3D
 * matches. Only when no entry matches, or the list is null, does it create a new instance over the
 * given data service and await its load. DeviceInfo raises PropertyChanged through this class's
 * own event, so the view rebinds whenever the instance is replaced.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.Entities;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.Linux
{
    /// <summary>
    /// Manage the LinuxDeviceDashboardView.
    /// Show dashboard with infos about the linux device.
    /// </summary>
    public class LinuxDeviceDashboardViewModel : DeviceDashboardViewModel, INotifyPropertyChanged
    {
        private DeviceInformation _deviceInfo;

        public DeviceInformation DeviceInfo
        {
            get { return this._deviceInfo; }
            set
            {
                // Assigning the same instance again is ignored, so no redundant notification is
                // raised.
                if (Equals(value, this._deviceInfo)) return;
                this._deviceInfo = value;
                this.OnPropertyChanged();
            }
        }
        public override async Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService)
        {
            var deviceInfo = DeviceInformation.LoadedDeviceInformation?.FirstOrDefault(x => x.Device.I3D == deviceI3D);
            if (deviceInfo != null)
            {
                this.DeviceInfo = deviceInfo;
                return;
            }

            // The new object is published before its load is awaited, so the view already holds it
            // while GetDeviceInformation is still running.
            this.DeviceInfo = new DeviceInformation(webService);
            await this.DeviceInfo.GetDeviceInformation(deviceI3D);
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
