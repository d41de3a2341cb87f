using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADOrganizationalUnitDTO {
		public global::System.Collections.Generic.List<AssetManagementADBuiltInDomainDTO> ADBuiltInDomains { get; set; }

		public global::System.Collections.Generic.List<AssetManagementADComputerDTO> ADComputers { get; set; }

		public global::System.Collections.Generic.List<AssetManagementADContactDTO> ADContacts { get; set; }

		public global::System.Collections.Generic.List<AssetManagementADForeignSecurityPrincipalDTO> ADForeignSecurityPrincipals { get; set; }

		public global::System.Collections.Generic.List<AssetManagementADGroupDTO> ADGroups { get; set; }

		public global::System.Collections.Generic.List<AssetManagementADInetOrgPersonDTO> ADInetOrgPersons { get; set; }

		public global::System.Collections.Generic.List<AssetManagementADUserDTO> ADUsers { get; set; }

		public global::System.Collections.Generic.List<AssetManagementADVolumeDTO> ADVolumes { get; set; }

		public DateTime CreatedDate { get; set; }

		public object CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string Description { get; set; }

		public string DistinguishedName { get; set; }

		public string Dscorepropagationdata { get; set; }

		public int? I3D { get; set; }

		public string InstanceType { get; set; }

		public string Name { get; set; }

		public string ObjectClass { get; set; }

		public string Objectcategory { get; set; }

		public string Objectguid { get; set; }

		public global::System.Collections.Generic.List<AssetManagementADOrganizationalUnitDTO> OrganizationalUnits { get; set; }

		public string Ou { get; set; }

		public int? ParentI3D { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public string WhenChanged { get; set; }

		public string WhenCreated { get; set; }
	}
}
