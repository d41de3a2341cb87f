namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDHCPServerSubnetLeaseInfoDTO {
		public static object Comments { get; set; }

		public string Id { get; set; }

		public static object LeaseExpireDateTime { get; set; }

		public static object LeaseHostInfoIsReserved { get; set; }

		public static object LeaseHostInfoMacAddress { get; set; }

		public static object LeaseHostInfoMask { get; set; }

		public string LeaseHostInfoName { get; set; }

		public static object LeaseInfoIpAddress { get; set; }
	}
}
