namespace Bradefen.Data.WebServices.DocuBoard.PrinterCounter {
	public class PrinterCounterAgentConfigurationFilter {
		public object CustomerI3Ds { get; set; }

		public object I3Ds { get; set; }

		public object InternalId { get; set; }

		public object PersonId { get; set; }
	}
}
