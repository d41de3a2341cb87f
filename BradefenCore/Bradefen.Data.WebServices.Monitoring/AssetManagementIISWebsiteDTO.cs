namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementIISWebsiteDTO {
		public int IISServerI3D { get; set; }

		public int I3D { get; set; }

		public string Name { get; set; }
	}
}
