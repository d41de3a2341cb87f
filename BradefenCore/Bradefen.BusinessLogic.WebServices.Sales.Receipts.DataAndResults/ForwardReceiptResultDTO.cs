namespace Bradefen.BusinessLogic.WebServices.Sales.Receipts.DataAndResults {
	public class ForwardReceiptResultDTO {
	}
}
