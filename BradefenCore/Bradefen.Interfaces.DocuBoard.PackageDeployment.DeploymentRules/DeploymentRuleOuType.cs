namespace Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules {
	public enum DeploymentRuleOuType {
		DeviceOU,
		ActiveDirectory,
		AssetManagementAdOrganizationalUnit,
		AssetManagementCustomOrganizationalUnit,
		AllCurrentGroupsIncludingSubGroups,
		SelectedGroupsIncludingSubGroups,
		DomainAdOu,
		CustomOu
	}
}
