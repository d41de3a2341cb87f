namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHttpCheckDTO {
		public int I3D { get; set; }

		public int Timeout { get; set; }

		public string WebsiteUrl { get; set; }
	}
}
