namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHardDriveCheckDTO {
		public string Criteria { get; set; }

		public string Drive { get; set; }

		public decimal Error { get; set; }

		public int I3D { get; set; }

		public decimal Warning { get; set; }
	}
}
