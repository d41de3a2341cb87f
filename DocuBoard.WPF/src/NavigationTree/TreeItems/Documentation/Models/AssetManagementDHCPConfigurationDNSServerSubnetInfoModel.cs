namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Models
{
    /// <summary>
    /// A DHCP subnet row of the documentation: the subnet with its address ranges as one text.
    /// </summary>
    public class AssetManagementDHCPConfigurationDNSServerSubnetInfoModel
    {
        public string IPRange { get; set; }
    }
}
