using Bradefen.Interfaces.DocuBoard;

namespace Bradefen.Data.WebServices.DocuBoard.PrinterCounter {
	public class PrinterCounterModelConfigurationDTO {
		public string CounterOID { get; set; }

		public string Description { get; set; }

		public int I3D { get; set; }

		public PrinterCounterMode Mode { get; set; }

		public int ModelI3D { get; set; }

		public object PersonId { get; set; }

		public string SerialNumber { get; set; }
	}
}
