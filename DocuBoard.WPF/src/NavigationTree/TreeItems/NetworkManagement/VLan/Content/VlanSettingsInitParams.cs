/*
 * Carries the start values of VLanSettingsViewModel: a VLAN id, or null for a new VLAN; the
 * customer and site a new VLAN is created for; the caller's VLAN list, which saving edits in
 * place; the tree item to reload; and the public networks passed on to the IP windows.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content
{
    public class VlanSettingsInitParams
    {
        public VlanSettingsInitParams(int? vlanI3D, int customerI3D, int? customerSiteI3D, List<AssetManagementVLanDTO> vlans, VLanTreeItemViewModel treeItem, List<AssetManagementPublicNetworkDTO> publicNetworks)
        {
            VlanI3D = vlanI3D;
            CustomerI3D = customerI3D;
            CustomerSiteI3D = customerSiteI3D;
            Vlans = vlans;
            VLanTreeItemViewModel = treeItem;
            PublicNetworks = publicNetworks;
        }

        public int? VlanI3D { get; set; }
        public int CustomerI3D { get; set; }
        public int? CustomerSiteI3D { get; set; }
        public List<AssetManagementVLanDTO> Vlans { get; set; }
        public VLanTreeItemViewModel VLanTreeItemViewModel { get; set; }
        public List<AssetManagementPublicNetworkDTO> PublicNetworks { get; set; }
    }
}
