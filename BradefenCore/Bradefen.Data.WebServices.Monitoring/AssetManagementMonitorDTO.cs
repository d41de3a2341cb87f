namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementMonitorDTO {
		public string InstanceName { get; set; }

		public string ManufacturerName { get; set; }

		public string Name { get; set; }

		public string ProductCodeID { get; set; }

		public string Resolution { get; set; }

		public int ScreenHeightInCms { get; set; }

		public int ScreenWidthInCms { get; set; }

		public string SerialNumberID { get; set; }

		public int? WeekOfManufacture { get; set; }

		public string YearOfManufacture { get; set; }
	}
}
