/*
 * Wraps one asset-management device record as a bindable view model for the devices dialog. The
 * constructor copies the record's I3D, class and short name. The adapter list starts empty and is
 * filled by asking the password-manager connector for this I3D's adapters, wrapping each kept
 * record in a NetworkAdapterViewModel. Setters go through SetProperty, so bound grids see each
 * change.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Bradefen.Controls.PasswordManager.ViewModels {
    /// <summary>
    /// Viewmodel of a device
    /// </summary>
    public class DeviceViewModel : BindableBase {
        /// <summary>
        /// IPasswordManagerConnector
        /// </summary>
        private readonly IPasswordManagerConnector _passwordManagerConnector;

        /// <summary>
        /// I3D
        /// </summary>
        private int _i3d;

        /// <summary>
        /// DeviceClass
        /// </summary>
        private string _deviceClass;

        /// <summary>
        /// Name
        /// </summary>
        private string _shortName;

        /// <summary>
        /// Domain
        /// </summary>
        private string _domain;

        /// <summary>
        /// NetworkAdapters
        /// </summary>
        private ObservableCollection<NetworkAdapterViewModel> _networkAdapters;

        public int I3D {
            get => _i3d;
            set => SetProperty(ref _i3d, value, nameof(I3D));
        }

        /// <summary>
        /// The devices view sorts its class group column on this string in the order Server,
        /// Workstation, Mac, Linux, and puts any other value, null included, before them.
        /// </summary>
        public string DeviceClass {
            get => _deviceClass;
            set => SetProperty(ref _deviceClass, value, nameof(DeviceClass));
        }

        /// <summary>
        /// Double-clicking a device row in the devices view makes this name the chosen host, and a
        /// null or empty name picks nothing.
        /// </summary>
        public string ShortName {
            get => _shortName;
            set => SetProperty(ref _shortName, value, nameof(ShortName));
        }

        public string Domain {
            get => _domain;
            set => SetProperty(ref _domain, value, nameof(Domain));
        }

        public ObservableCollection<NetworkAdapterViewModel> NetworkAdapters {
            get => _networkAdapters;
            set => SetProperty(ref _networkAdapters, value, nameof(NetworkAdapters));
        }

        /// <summary>
        /// The device record is read at once, so it must not be null. The adapter list starts empty
        /// rather than null so it can be cleared and filled in place.
        /// </summary>
        public DeviceViewModel(IPasswordManagerConnector passwordManagerConnector, AssetManagementDeviceDTO device) {
            _passwordManagerConnector = passwordManagerConnector;
            I3D = device.I3D;
            DeviceClass = device.DeviceClass;
            ShortName = device.ShortName;
            NetworkAdapters = new ObservableCollection<NetworkAdapterViewModel>();
        }

        /// <summary>
        /// LoadNetworkAdaptersAsync
        /// </summary>
        private async Task LoadNetworkAdaptersAsync() {
            var allAssetManagementNetworkAdapterResp = await _passwordManagerConnector.GetAllAssetManagementNetworkAdapter(I3D);
            // Any status other than success returns early and leaves the current adapters as they
            // are.
            if (allAssetManagementNetworkAdapterResp.Status
                != Host.Messages.StatusCode.RequestProcessedSuccessfully) return;

            // Clearing first makes a repeated load replace the list instead of appending
            // duplicates.
            NetworkAdapters.Clear();

            // Only the IPv4 field is tested, so an adapter with a blank IPv4 address is dropped
            // even if it has an IPv6 address.
            foreach (var networkAdapter in allAssetManagementNetworkAdapterResp
                                           .Result.Where(networkAdapter
                                                             => !string.IsNullOrWhiteSpace(networkAdapter
                                                                .IPAddress))) {
                NetworkAdapters.Add(new NetworkAdapterViewModel(networkAdapter));
            }
        }
    }
}
