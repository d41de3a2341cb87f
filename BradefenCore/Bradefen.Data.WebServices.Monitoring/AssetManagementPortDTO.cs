using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementPortDTO {
		public bool DHCPEnabled { get; set; }

		public DateTime? DHCPLeaseExpires { get; set; }

		public string DNSDomain { get; set; }

		public string DNSDomainSuffixSearchOrderPrimary { get; set; }

		public string DNSDomainSuffixSearchOrderSecondary { get; set; }

		public string DNSHostName { get; set; }

		public string ServiceName { get; set; }
	}
}
