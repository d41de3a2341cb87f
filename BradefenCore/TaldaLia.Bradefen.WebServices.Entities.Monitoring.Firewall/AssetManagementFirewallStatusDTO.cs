namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Firewall
{
    public class AssetManagementFirewallStatusDTO
    {
        public string ProfileName { get; set; }

        public bool Status { get; set; }
    }
}
