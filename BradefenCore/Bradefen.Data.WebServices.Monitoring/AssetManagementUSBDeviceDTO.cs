using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementUSBDeviceDTO {
		public string Caption { get; set; }

		public string Manufacturer { get; set; }

		public string Name { get; set; }

		public string Status { get; set; }

		public int? StatusInfo { get; set; }

		public string SystemName { get; set; }

		public DateTime? TimeOfLastReset { get; set; }
	}
}
