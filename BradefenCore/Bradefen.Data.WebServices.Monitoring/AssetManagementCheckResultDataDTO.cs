namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementCheckResultDataDTO {
	}
}
