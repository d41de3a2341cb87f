namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementADSaveFilterDTO {
		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADBuiltInDomainDTO> BuiltInDomains { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADComputerDTO> Computers { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADContactDTO> Contacts { get; set; }

		public object CustomerI3D { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADForeignSecurityPrincipalDTO> ForeignSecurityPrincipals { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADGroupDTO> Groups { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADInetOrgPersonDTO> InetOrgPersons { get; set; }

		public object OrganizationalUnitI3D { get; set; }

		public ADTypes Type { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADUserDTO> Users { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADVolumeDTO> Volumes { get; set; }
	}
}
