namespace Bradefen.Data.Lists {
	public class AssetManagementThirdPartyImportFilter {
	}
}
