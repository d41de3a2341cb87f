namespace Bradefen.Data.WebServices.Monitoring.Processes {
	public class AssetManagementProcessItemsDTO {
	}
}
