namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Firewall
{
    public class AssetManagementFirewallStatusFilter
    {
    }
}
