namespace Bradefen.Data.WebServices.Monitoring.Partners {
	public class AssetManagementPartnerDTO {
	}
}
