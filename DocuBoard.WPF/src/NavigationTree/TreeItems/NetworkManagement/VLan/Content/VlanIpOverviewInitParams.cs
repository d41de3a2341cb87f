/*
 * Carries what VLanIpOverviewViewModel needs to start: the VLAN id, optional preloaded IP entries,
 * the public networks given to each row, and the inclusive address bounds Lower and Upper used to
 * filter rows.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using Zenvirix.Controls.Helper;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content
{
  public class VlanIpOverviewInitParams
  {
    public VlanIpOverviewInitParams(int vlanI3D, List<AssetManagementVLanIPDTO> vlanIps, List<AssetManagementPublicNetworkDTO> publicNetworks, IPv4Address lower, IPv4Address upper)
    {
      VlanI3D = vlanI3D;
      VlanIps = vlanIps;
      PublicNetworks = publicNetworks;
      Lower = lower;
      Upper = upper;
    }

    public int VlanI3D { get; set; }
    public List<AssetManagementVLanIPDTO> VlanIps { get; set; }
    public List<AssetManagementPublicNetworkDTO> PublicNetworks { get; set; }
    public IPv4Address Lower { get; set; }
    public IPv4Address Upper { get; set; } 
  }
}
