namespace Bradefen.Data.WebServices.DocuBoard.PrinterCounter {
	public class PrinterCounterModelConfigurationFilter {
	}
}
