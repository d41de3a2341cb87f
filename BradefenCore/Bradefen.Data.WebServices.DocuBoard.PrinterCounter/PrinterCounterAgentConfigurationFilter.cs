namespace Bradefen.Data.WebServices.DocuBoard.PrinterCounter {
	public class PrinterCounterAgentConfigurationFilter {
		public global::System.Collections.Generic.List<int> CustomerI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> I3Ds { get; set; }

		public object InternalId { get; set; }

		public object PersonId { get; set; }
	}
}
