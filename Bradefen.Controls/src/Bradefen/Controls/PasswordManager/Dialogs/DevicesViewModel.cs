using System;
using Bradefen.Controls.PasswordManager.ViewModels;
using DevExpress.Mvvm;

namespace Bradefen.Controls.PasswordManager.Dialogs {
    /// <summary>
    /// ViewModel for the DevicesView
    /// </summary>
    public class DevicesViewModel : BindableBase {
        /// <summary>
        /// Devices
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<DeviceViewModel> _devices;

        /// <summary>
        /// The selected host
        /// </summary>
        private string _host;

        /// <summary>
        /// AcceptDialog
        /// </summary>
        public event EventHandler AcceptDialog;

        /// <summary>
        /// Gets or sets the devices
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<DeviceViewModel> Devices {
            get => _devices;
            set => SetProperty(ref _devices, value, nameof(Devices));
        }

        /// <summary>
        /// Gets or sets the selected host
        /// </summary>
        public string Host {
            get => _host;
            set => SetProperty(ref _host, value, nameof(Host));
        }

        /// <summary>
        /// The collection is shared with the caller, not copied.
        /// </summary>
        public DevicesViewModel(System.Collections.ObjectModel.ObservableCollection<DeviceViewModel> devices) {
            Devices = devices;
        }

        /// <summary>
        /// Only raises AcceptDialog; the listener closes the dialog and reads Host, which must be
        /// set beforehand.
        /// </summary>
        public void Accept() {
            AcceptDialog?.Invoke(this, EventArgs.Empty);
        }
    }
}
