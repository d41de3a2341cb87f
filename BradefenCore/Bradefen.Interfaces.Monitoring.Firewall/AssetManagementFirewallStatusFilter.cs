namespace Bradefen.Interfaces.Monitoring.Firewall {
	public class AssetManagementFirewallStatusFilter {
	}
}
