namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementCustomerSiteCredentialKind {
		public static object ActivateAccountDomain { get; set; }

		public static object ActivateAccountDomain2 { get; set; }

		public static object ActivateAccountWorkgroup { get; set; }

		public static object SiteMaster { get; set; }

		public static AssetManagementCustomerSiteCredentialKind Windows { get; set; }
	}
}
