namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules {
	public class AssetManagementADChildFilter {
		public int OrganizationalUnitI3D { get; set; }
	}
}
