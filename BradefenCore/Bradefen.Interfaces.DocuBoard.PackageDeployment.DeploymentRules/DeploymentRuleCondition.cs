namespace Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules {
	public enum DeploymentRuleCondition {
		PackageOlder,
		SelectedVersion,
		DoNotChangeConditions,
		NewestAvailableVersion,
		CompanyInternalNewestVersion,
		CondAllVersions,
		CondAll,
		CondExact,
		CondFrom,
		CondTo,
		Blocked,
		Latest,
		Fixed,
		None,
		Always,
		OnlyNew
	}
}
