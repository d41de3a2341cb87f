using System;

namespace Bradefen.Data.WebServices.Monitoring {
	[Serializable]
	public class AssetManagementCustomerSiteCredentialDTO {
		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string DomainName { get; set; }

		public int I3D { get; set; }

		public string IPRangeEnd { get; set; }

		public string IPRangeStart { get; set; }

		public bool IsDeactivated { get; set; }

		public AssetManagementCustomerSiteCredentialKind Kind { get; set; }

		public string Name { get; set; }

		public string Password { get; set; }

		public string Username { get; set; }
	}
}
