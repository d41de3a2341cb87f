namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementMotherboardDTO {
		public object BiosVersion { get; set; }

		public int? Depth { get; set; }

		public string Description { get; set; }

		public int DeviceI3D { get; set; }

		public int? Height { get; set; }

		public bool? HotSwappable { get; set; }

		public string Manufacturer { get; set; }

		public string Model { get; set; }

		public string Name { get; set; }

		public string OtherIdentifyingInfo { get; set; }

		public string PartNumber { get; set; }

		public string Product { get; set; }

		public string SKU { get; set; }

		public string SerialNumber { get; set; }

		public string Status { get; set; }

		public string Version { get; set; }

		public int? Width { get; set; }
	}
}
