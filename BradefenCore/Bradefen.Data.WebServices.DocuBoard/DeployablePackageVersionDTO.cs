using System;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using TaldaLia.Bradefen.WebServices.Entities;

namespace Bradefen.Data.WebServices.DocuBoard {
	public class DeployablePackageVersionDTO {
		public DeployableVersionArchitecture Architecture { get; set; }

		public DateTime ChangedAt { get; set; }

		public object ChangedByI3D { get; set; }

		public DateTime CreatedAt { get; set; }

		public object CreatedByI3D { get; set; }

		public string EncryptedFileName { get; set; }

		public string EncryptedFilePassword { get; set; }

		public int I3D { get; set; }

		public int PackageI3D { get; set; }

		public string PackageID { get; set; }

		public int? PortalI3D { get; set; }

		public global::System.Collections.Generic.List<PackageTestedOperatingSystemDTO> TestedOperatingSystems { get; set; }

		public global::System.Collections.Generic.List<PackageSoftwareValidateInformationDTO> ValidateInformations { get; set; }

		public string Version { get; set; }
	}
}
