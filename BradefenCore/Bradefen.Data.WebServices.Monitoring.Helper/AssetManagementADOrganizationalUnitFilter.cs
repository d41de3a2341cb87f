namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementADOrganizationalUnitFilter {
		public int CustomerI3D { get; set; }

		public int? ParentI3D { get; set; }
	}
}
