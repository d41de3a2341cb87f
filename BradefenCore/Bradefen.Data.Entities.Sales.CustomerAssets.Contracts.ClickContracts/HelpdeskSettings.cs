namespace Bradefen.Data.Entities.Sales.CustomerAssets.Contracts.ClickContracts {
	public class HelpdeskSettings {
	}
}
