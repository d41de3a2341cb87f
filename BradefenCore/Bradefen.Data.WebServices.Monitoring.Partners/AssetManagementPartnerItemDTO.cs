namespace Bradefen.Data.WebServices.Monitoring.Partners {
	public class AssetManagementPartnerItemDTO {
	}
}
