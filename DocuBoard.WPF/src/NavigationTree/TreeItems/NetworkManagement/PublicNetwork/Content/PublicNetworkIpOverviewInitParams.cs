/*
 * Carries what the IP overview view model needs: a network id, an optional preloaded IP list, the
 * device list and an address range. The overview shows only those IPs that fall inside the range.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
using Zenvirix.Controls.Helper;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork.Content
{
    public class PublicNetworkIpOverviewInitParams
    {
        /// <summary>
        /// The settings view model passes null for networkIps, so the overview fetches the IPs from
        /// the service by publicNetworkI3D.
        /// </summary>
        public PublicNetworkIpOverviewInitParams(int publicNetworkI3D, List<AssetManagementPublicNetworkIPDTO> networkIps, List<SwitchPortDeviceModel> devices, IPv4Address lower, IPv4Address upper )
        {
            PublicNetworkI3D    = publicNetworkI3D;
            NetworkIps          = networkIps;
            Devices             = devices;
            Lower               = lower;
            Upper               = upper;
        }

        /// <summary>
        /// A value of 0 makes the overview skip the service lookup, so it shows no rows unless
        /// networkIps was filled.
        /// </summary>
        public int PublicNetworkI3D
        {
            get;
            set;
        }

        /// <summary>
        /// Used only when non-null and non-empty; otherwise the overview loads the list itself.
        /// </summary>
        public List<AssetManagementPublicNetworkIPDTO> NetworkIps
        {
            get;
            set;
        }

        public List<SwitchPortDeviceModel> Devices
        {
            get;
            set;
        }

        /// <summary>
        /// Lower and Upper are inclusive bounds for filtering the IPs.
        /// </summary>
        public IPv4Address Lower
        {
            get;
            set;
        }

        public IPv4Address Upper
        {
            get;
            set;
        }
    }
}
