namespace Bradefen.Data.WebServices.DocuBoard.PrinterCounter {
	public class PrinterCounterModelDTO {
		public string ArticleCode { get; set; }

		public string Description { get; set; }

		public string DeviceNameOID { get; set; }

		public int I3D { get; set; }

		public string ManufacturerName { get; set; }

		public string ManufacturerOID { get; set; }

		public string ModelName { get; set; }

		public object PersonId { get; set; }

		public string SerialNumberOID { get; set; }
	}
}
