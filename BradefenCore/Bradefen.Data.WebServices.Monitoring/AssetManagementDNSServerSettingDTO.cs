namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDNSServerSettingDTO {
		public bool? BindSecondaries { get; set; }

		public int BootMethod { get; set; }

		public int? DnsTimeOut { get; set; }

		public bool? EnableIPv6 { get; set; }

		public bool? LocalNetPriority { get; set; }

		public int? MaximumTtl { get; set; }

		public int? NegativeResponseTtl { get; set; }

		public bool? RecursionAllowed { get; set; }

		public int? RecursionTimeOut { get; set; }

		public bool? RoundRobin { get; set; }

		public string ServerForwarders { get; set; }

		public bool? StrictFileParsing { get; set; }

		public string VersionNumber { get; set; }
	}
}
