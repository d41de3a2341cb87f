/*
 * Base for one row in a device's job history grid, holding display-ready strings for software,
 * state, message, device, timestamp and version. Each setter goes through DevExpress SetProperty,
 * which raises PropertyChanged only when the value actually changes. Subclasses fill the fields
 * and decide what Cancel does.
 */
using System.Threading.Tasks;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRunningJob.GridViewModels
{
    public abstract class JobDeviceHistoryViewModel : BindableBase
    {
        private string _stateMessage;

        private string _message;

        private string _software;

        private string _deviceName;

        private string _dateTimeStamp;

        private string _version;

        /// <summary>
        /// Returns a Task so subclasses can cancel asynchronously; the running-job subclass just
        /// returns a completed task.
        /// </summary>
        public abstract Task Cancel();

        public string Software
        {
            get { return _software; }
            set { SetProperty(ref _software, value, () => Software); }
        }

        public string StateMessage
        {
            get { return _stateMessage; }
            set { SetProperty(ref _stateMessage, value, () => StateMessage); }
        }

        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value, () => Message); }
        }

        public string DeviceName
        {
            get { return _deviceName; }
            set { SetProperty(ref _deviceName, value, () => DeviceName); }
        }

        /// <summary>
        /// Kept as text, so subclasses format it themselves, for example with the "g" short date
        /// and time pattern; it stays null when no end time is known.
        /// </summary>
        public string DateTimeStamp
        {
            get { return _dateTimeStamp; }
            set { SetProperty(ref _dateTimeStamp, value, () => DateTimeStamp); }
        }

        public string Version
        {
            get { return _version; }
            set { SetProperty(ref _version, value, () => Version); }
        }
    }
}
