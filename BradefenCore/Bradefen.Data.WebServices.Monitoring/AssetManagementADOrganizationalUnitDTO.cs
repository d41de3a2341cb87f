using System;
using System.Collections.Generic;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementADOrganizationalUnitDTO {
		public List<AssetManagementADBuiltInDomainDTO> ADBuiltInDomains { get; set; }

		public List<AssetManagementADComputerDTO> ADComputers { get; set; }

		public List<AssetManagementADContactDTO> ADContacts { get; set; }

		public List<AssetManagementADForeignSecurityPrincipalDTO> ADForeignSecurityPrincipals { get; set; }

		public List<AssetManagementADGroupDTO> ADGroups { get; set; }

		public List<AssetManagementADInetOrgPersonDTO> ADInetOrgPersons { get; set; }

		public List<AssetManagementADUserDTO> ADUsers { get; set; }

		public List<AssetManagementADVolumeDTO> ADVolumes { get; set; }

		public DateTime CreatedDate { get; set; }

		public string Description { get; set; }

		public string DistinguishedName { get; set; }

		public string Dscorepropagationdata { get; set; }

		public string InstanceType { get; set; }

		public string Name { get; set; }

		public string ObjectClass { get; set; }

		public string Objectcategory { get; set; }

		public string Objectguid { get; set; }

		public List<AssetManagementADOrganizationalUnitDTO> OrganizationalUnits { get; set; }

		public string Ou { get; set; }

		public string Usnchanged { get; set; }

		public string Usncreated { get; set; }

		public string WhenChanged { get; set; }

		public string WhenCreated { get; set; }
	}
}
