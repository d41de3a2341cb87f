namespace Bradefen.Data.WebServices.Administration.AssetManagement {
	public class AssetManagementEventlogFilter {
	}
}
