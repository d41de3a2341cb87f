namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementProcessorDTO {
		public string Architecture { get; set; }

		public string CPUID { get; set; }

		public int? Characteristics { get; set; }

		public int? CpuStatus { get; set; }

		public string Description { get; set; }

		public int DeviceI3D { get; set; }

		public string DeviceID { get; set; }

		public string Manufacturer { get; set; }

		public string MaxClockSpeed { get; set; }

		public string Name { get; set; }

		public int NumberOfCores { get; set; }

		public string ProcessorId { get; set; }

		public int? ProcessorType { get; set; }

		public string SerialNumber { get; set; }

		public string Status { get; set; }

		public int? StatusInfo { get; set; }

		public string SystemName { get; set; }

		public string Vendor { get; set; }
	}
}
