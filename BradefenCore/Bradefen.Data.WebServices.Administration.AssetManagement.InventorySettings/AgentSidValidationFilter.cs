namespace Bradefen.Data.WebServices.Administration.AssetManagement.InventorySettings {
	public class AgentSidValidationFilter {
	}
}
