namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementADSaveFilterDTO {
		public global::System.Collections.Generic.List<object> BuiltInDomains { get; set; }

		public global::System.Collections.Generic.List<object> Computers { get; set; }

		public global::System.Collections.Generic.List<object> Contacts { get; set; }

		public object CustomerI3D { get; set; }

		public global::System.Collections.Generic.List<object> ForeignSecurityPrincipals { get; set; }

		public object Groups { get; set; }

		public global::System.Collections.Generic.List<object> InetOrgPersons { get; set; }

		public object OrganizationalUnitI3D { get; set; }

		public object Type { get; set; }

		public global::System.Collections.Generic.List<object> Users { get; set; }

		public global::System.Collections.Generic.List<object> Volumes { get; set; }
	}
}
