namespace Bradefen.Data.WebServices.DocuBoard.PrinterCounter {
	public class PrinterCounterMode {
		public static PrinterCounterMode BlackAndWhite { get; set; }

		public static PrinterCounterMode FullColor { get; set; }

		public static object OID { get; set; }
	}
}
