namespace Bradefen.Data.WebServices.Monitoring.Processes {
	public class AssetManagementProcessDTO {
	}
}
