namespace Bradefen.Data.WebServices.Monitoring.Inventories {
	public class AssetManagementCustomDeviceCategoryDTO {
	}
}
