namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public enum DeployableJobAssignedObjectType {
		Device,

		BradefenOrgUnit,

		AdOrgUnit,

		Client = Device,

		CustomOu = BradefenOrgUnit,

		ActiveDirectoryOu = AdOrgUnit
	}
}
