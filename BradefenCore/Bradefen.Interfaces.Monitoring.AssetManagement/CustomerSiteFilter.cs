namespace Bradefen.Interfaces.Monitoring.AssetManagement {
	public class CustomerSiteFilter {
	}
}
