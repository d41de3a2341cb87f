namespace Bradefen.Data.WebServices.Sales.Receipts {
	public interface IShowMessageBox {
		void ShowMessageBox(string value, object value1, object oK);
	}
}
