namespace Bradefen.Interfaces.Customizations.CustomTables {
	public enum ReceiptItemArticlePositionKind {
		Default = 0,
		Alternative = 1,
		Optional = 2,
		Informative = 3,
		OnDemand = 4,
		OnEffort = 5,
		NoService = 6,
		NoServiceOptional = 7,
		Cargo = 50
	}
}
