/*
 * Carries the public network model and the switch port device list that the settings view model
 * passes to the IP management view model when it opens that window.
 */
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork.Content
{
    using System.Collections.Generic;

    public class PublicNetworkIpManagementInitParams
    {
        /// <summary>
        /// Both references are stored as passed, so the receiver sees the caller's model and device
        /// list, not copies.
        /// </summary>
        public PublicNetworkIpManagementInitParams(PublicNetworkModel publicNetwork, List<SwitchPortDeviceModel> devices)
        {
            this.PublicNetwork = publicNetwork;
            this.Devices = devices;
        }

        public PublicNetworkModel PublicNetwork
        {
            get;
            set;
        }

        public List<SwitchPortDeviceModel> Devices
        {
            get;
            set;
        }
    }
}
