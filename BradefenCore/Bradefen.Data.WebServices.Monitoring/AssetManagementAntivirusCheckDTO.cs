namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementAntivirusCheckDTO {
		public int I3D { get; set; }

		public bool? IgnoreWindowsDefender { get; set; }
	}
}
