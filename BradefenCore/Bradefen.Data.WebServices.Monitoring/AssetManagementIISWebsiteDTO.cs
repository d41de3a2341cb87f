namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementIISWebsiteDTO {
		public int I3D { get; set; }

		public string Name { get; set; }
	}
}
