using System;

namespace Bradefen.Data.WebServices.DocuBoard {
	public class DeployablePackageDTO {
		public DateTime ChangedAt { get; set; }

		public int ChangedByI3D { get; set; }

		public DateTime CreatedAt { get; set; }

		public int CreatedByI3D { get; set; }

		public string Description { get; set; }

		public int I3D { get; set; }

		public byte[] Icon { get; set; }

		public string PackageName { get; set; }

		public int? PortalI3D { get; set; }

		public global::System.Collections.Generic.List<DeployablePackageTagDTO> Tags { get; set; }

		public string Vendor { get; set; }

		public global::System.Collections.Generic.List<DeployablePackageVersionDTO> Versions { get; set; }

		public string Website { get; set; }
	}
}
