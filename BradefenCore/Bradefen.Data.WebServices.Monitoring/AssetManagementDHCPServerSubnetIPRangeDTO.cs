namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDHCPServerSubnetIPRangeDTO {
		public string Id { get; set; }

		public string IpRangeHighAddress { get; set; }

		public string IpRangeLowAddress { get; set; }

		public string IpRangeType { get; set; }
	}
}
