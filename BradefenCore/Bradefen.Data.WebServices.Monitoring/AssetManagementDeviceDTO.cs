using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDeviceDTO {
		public DateTime? CreatedOn { get; set; }

		public string DNSHostName { get; set; }

		public string Description { get; set; }

		public string DeviceClass { get; set; }

		public int DeviceId { get; set; }

		public string Domain { get; set; }

		public bool IsOnline { get; set; }

		public DateTime? LastBoot { get; set; }

		public string Manufacturer { get; set; }

		public string Model { get; set; }

		public int? PowerState { get; set; }

		public int? PowerSupplyState { get; set; }

		public string PublicIpAddress { get; set; }

		public string SerialNumber { get; set; }

		public string ShortName { get; set; }

		public string SystemSKUNumber { get; set; }

		public string SystemType { get; set; }

		public int? ThermalState { get; set; }

		public string TotalPhysicalMemory { get; set; }

		public string UserName { get; set; }
	}
}
