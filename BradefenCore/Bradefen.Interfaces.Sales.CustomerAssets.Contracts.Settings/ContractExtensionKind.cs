namespace Bradefen.Interfaces.Sales.CustomerAssets.Contracts.Settings {
	public enum ContractExtensionKind {
		None
	}
}
