namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementADChildFilter {
		public int OrganizationalUnitI3D { get; set; }
	}
}
