namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementFolderInformationTagDTO {
		public string DeviceName { get; set; }

		public string Location { get; set; }

		public string Name { get; set; }
	}
}
