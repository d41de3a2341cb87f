namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHttpCheckDTO {
		public int I3D { get; set; }

		public decimal? Timeout { get; set; }

		public string WebsiteUrl { get; set; }
	}
}
