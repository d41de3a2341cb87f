namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public class AssetManagementADChildFilter {
		public int OrganizationalUnitI3D { get; set; }
	}
}
