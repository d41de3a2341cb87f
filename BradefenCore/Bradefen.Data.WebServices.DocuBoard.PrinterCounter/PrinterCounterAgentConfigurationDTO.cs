namespace Bradefen.Data.WebServices.DocuBoard.PrinterCounter {
	public class PrinterCounterAgentConfigurationDTO {
		public string CommunityString { get; set; }

		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public int I3D { get; set; }

		public string IPAddress { get; set; }

		public int? ModelI3D { get; set; }

		public Bradefen.Interfaces.DocuBoard.PrintercounterModeFlag Modes { get; set; }

		public object PersonId { get; set; }

		public string PrinterName { get; set; }
	}
}
