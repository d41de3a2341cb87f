/*
 * Mac dashboard view model built on the same lookup. Initialize picks a cached DeviceInformation
 * from the static loaded list by device I3D, or else creates one with the data service and awaits
 * GetDeviceInformation. It publishes the result as DeviceInfo through this class's PropertyChanged
 * event.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BrimeVanDeviceTree.ContentControls.ViewModels;
using BrimeVanDeviceTree.Entities;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.Mac
{
    public class MacDeviceDashboardViewModel : DeviceDashboardViewModel, INotifyPropertyChanged
    {
        private DeviceInformation _deviceInfo;

        public DeviceInformation DeviceInfo
        {
            get { return this._deviceInfo; }
            set
            {
                if (Equals(value, this._deviceInfo)) return;
                this._deviceInfo = value;
                this.OnPropertyChanged();
            }
        }

        public override async Task Initialize(int deviceI3D, WebserviceSettings settings, DataService webService)
        {
            // A null cache list makes the ?. chain yield null, which falls through to the web
            // load.
            var deviceInfo = DeviceInformation.LoadedDeviceInformation?.FirstOrDefault(x => x.Device.I3D == deviceI3D);
            if (deviceInfo != null)
            {
                this.DeviceInfo = deviceInfo;
                return;
            }

            // DeviceInfo is set before the await, so a bound view holds the instance while its
            // load still runs.
            this.DeviceInfo = new DeviceInformation(webService);
            await this.DeviceInfo.GetDeviceInformation(deviceI3D);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
