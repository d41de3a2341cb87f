namespace Bradefen.Data.WebServices.DocuBoard.PrinterCounter {
	public class PrinterCounterModelFilter {
	}
}
