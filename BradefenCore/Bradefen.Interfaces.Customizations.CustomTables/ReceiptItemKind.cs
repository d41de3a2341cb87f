namespace Bradefen.Interfaces.Customizations.CustomTables {
	/// <summary>
	/// Kind of a receipt item; the stored numbers of the position grid's article kinds.
	/// </summary>
	public enum ReceiptItemKind {
		Unknown = 0,
		Article = 1,
		Freetext = 2,
		CustomerDiscount = 3,
		TotalSummery = 4,
		PartSummery = 5,
		Titleposition = 6,
		MasterDataList = 7,
		SupplierFreightNoSplitArticle = 11,
		SupplierInsuranceNoSplitArticle = 12
	}
}
