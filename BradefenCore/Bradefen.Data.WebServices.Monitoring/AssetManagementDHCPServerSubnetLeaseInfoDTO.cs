namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDHCPServerSubnetLeaseInfoDTO {
		public string Comments { get; set; }

		public string Id { get; set; }

		public global::System.DateTime? LeaseExpireDateTime { get; set; }

		public bool? LeaseHostInfoIsReserved { get; set; }

		public string LeaseHostInfoMacAddress { get; set; }

		public string LeaseHostInfoMask { get; set; }

		public string LeaseHostInfoName { get; set; }

		public string LeaseInfoIpAddress { get; set; }
	}
}
