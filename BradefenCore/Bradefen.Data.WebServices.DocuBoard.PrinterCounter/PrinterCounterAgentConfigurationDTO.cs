namespace Bradefen.Data.WebServices.DocuBoard.PrinterCounter {
	public class PrinterCounterAgentConfigurationDTO {
		public object CommunityString { get; set; }

		public int CustomerI3D { get; set; }

		public object CustomerSiteI3D { get; set; }

		public int I3D { get; set; }

		public object IPAddress { get; set; }

		public object ModelI3D { get; set; }

		public object Modes { get; set; }

		public object PersonId { get; set; }

		public object PrinterName { get; set; }
	}
}
