namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementWindowsServiceCheckDTO {
		public int I3D { get; set; }

		public bool IsAutoRestart { get; set; }

		public string NameOfServices { get; set; }
	}
}
