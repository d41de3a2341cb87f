namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementADChildResponseDTO {
		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADBuiltInDomainDTO> BuiltInDomains { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADComputerDTO> Computers { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADContactDTO> Contacts { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADForeignSecurityPrincipalDTO> ForeignSecurityPrincipals { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADGroupDTO> Groups { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADInetOrgPersonDTO> InetOrgPersons { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADUserDTO> Users { get; set; }

		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADVolumeDTO> Volumes { get; set; }
	}
}
