/*
 * Carries the VLAN model and public network list that VLanSettingsViewModel passes to
 * VLanIpManagementViewModel.Initialize before it opens the IP management window.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content
{
    public class VlanIpManagementInitParams
    {
        public VlanIpManagementInitParams(VLanModel vLan, List<AssetManagementPublicNetworkDTO> publicNetworks)
        {
            Vlan = vLan;
            PublicNetworks = publicNetworks;
        }

        public VLanModel Vlan { get; set; }
        public List<AssetManagementPublicNetworkDTO> PublicNetworks { get; set; }
    }
}
