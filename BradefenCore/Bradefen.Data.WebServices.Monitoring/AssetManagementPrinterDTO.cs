using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementPrinterDTO {
		public int? Attributes { get; set; }

		public string CurrentPaperType { get; set; }

		public string DeviceID { get; set; }

		public string DriverName { get; set; }

		public DateTime? InstallDate { get; set; }

		public int? JobCountSinceLastReset { get; set; }

		public string Name { get; set; }

		public object Path { get; set; }

		public string Port { get; set; }

		public string PrintProcessor { get; set; }

		public int? PrinterState { get; set; }

		public int? PrinterStatus { get; set; }

		public bool? Queued { get; set; }

		public string ShareName { get; set; }

		public bool? SpoolEnabled { get; set; }

		public string Status { get; set; }

		public int? StatusInfo { get; set; }

		public bool SystemDefault { get; set; }
	}
}
