namespace Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory {
	public class AssetManagementADChildFilter {
		public int? OrganizationalUnitI3D { get; set; }
	}
}
