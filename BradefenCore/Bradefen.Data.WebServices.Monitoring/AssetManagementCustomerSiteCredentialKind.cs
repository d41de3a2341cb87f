namespace Bradefen.Data.WebServices.Monitoring {
	public enum AssetManagementCustomerSiteCredentialKind {
		Windows,
		SiteMaster,
		ActivateAccountWorkgroup,
		ActivateAccountDomain,
		ActivateAccountDomain2
	}
}
