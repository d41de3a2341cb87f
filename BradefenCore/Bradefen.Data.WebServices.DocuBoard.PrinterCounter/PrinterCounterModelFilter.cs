namespace Bradefen.Data.WebServices.DocuBoard.PrinterCounter {
	public class PrinterCounterModelFilter {
		public object I3Ds { get; set; }

		public object InternalId { get; set; }

		public object PersonId { get; set; }
	}
}
