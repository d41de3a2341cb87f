/*
 * Holds a bindable copy of one network adapter record, taken once in the constructor; later
 * setters raise change notifications through SetProperty.
 */
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;

namespace Bradefen.Controls.PasswordManager.ViewModels {
    public class NetworkAdapterViewModel : BindableBase {
        /// <summary>
        /// I3D
        /// </summary>
        private int _i3d;

        /// <summary>
        /// IPv4Address
        /// </summary>
        private string _ipv4Address;

        /// <summary>
        /// IPv6Address
        /// </summary>
        private string _ipv6Address;

        public int I3D {
            get => _i3d;
            set => SetProperty(ref _i3d, value, nameof(I3D));
        }

        public string IPv4Address {
            get => _ipv4Address;
            set => SetProperty(ref _ipv4Address, value, nameof(IPv4Address));
        }

        public string IPv6Address {
            get => _ipv6Address;
            set => SetProperty(ref _ipv6Address, value, nameof(IPv6Address));
        }

        public NetworkAdapterViewModel(AssetManagementNetworkAdapterDTO networkAdapter) {
            I3D = networkAdapter.I3D;
            // The record's IPAddress field becomes the IPv4 address. Adapters loaded by
            // DeviceViewModel always have it non-blank, while the IPv6 value may be empty, and
            // double-clicking an empty cell in the adapters view picks nothing.
            IPv4Address = networkAdapter.IPAddress;
            IPv6Address = networkAdapter.Ipv6Address;
        }
    }
}
