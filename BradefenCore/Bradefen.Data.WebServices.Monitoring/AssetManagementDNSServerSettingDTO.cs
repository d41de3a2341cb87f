namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDNSServerSettingDTO {
		public bool? BindSecondaries { get; set; }

		public int BootMethod { get; set; }

		public static object DnsTimeOut { get; set; }

		public bool? EnableIPv6 { get; set; }

		public bool? LocalNetPriority { get; set; }

		public static object MaximumTtl { get; set; }

		public static object NegativeResponseTtl { get; set; }

		public static object RecursionAllowed { get; set; }

		public static object RecursionTimeOut { get; set; }

		public bool? RoundRobin { get; set; }

		public static object ServerForwarders { get; set; }

		public bool? StrictFileParsing { get; set; }

		public string VersionNumber { get; set; }
	}
}
