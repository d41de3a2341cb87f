namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementAntivirusInformationFilter {
		public int I3D { get; set; }
	}
}
