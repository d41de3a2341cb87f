namespace Bradefen.Interfaces.Sales.Receipts {
	public interface IReceiptItemBase {
		int InternalPosition { get; set; }

		int Indent { get; set; }

		int GroupID { get; set; }
	}
}
