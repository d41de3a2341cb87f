namespace Bradefen.Interfaces.Sales.Receipts {
	public interface IReceiptItemWithFormatting {
	}
}
