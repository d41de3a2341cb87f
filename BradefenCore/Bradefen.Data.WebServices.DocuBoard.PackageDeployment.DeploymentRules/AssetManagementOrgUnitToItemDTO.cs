namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules {
	public class AssetManagementOrgUnitToItemDTO {
		public int ObjectI3D { get; set; }

		public object ObjectKind { get; set; }

		public int OrgUnitI3D { get; set; }
	}
}
