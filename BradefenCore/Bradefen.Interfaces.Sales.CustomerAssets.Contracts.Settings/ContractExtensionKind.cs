namespace Bradefen.Interfaces.Sales.CustomerAssets.Contracts.Settings {
	public class ContractExtensionKind {
		public static ContractExtensionKind None { get; set; }
	}
}
