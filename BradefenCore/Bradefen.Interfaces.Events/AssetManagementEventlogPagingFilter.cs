namespace Bradefen.Interfaces.Events {
	public class AssetManagementEventlogPagingFilter {
	}
}
