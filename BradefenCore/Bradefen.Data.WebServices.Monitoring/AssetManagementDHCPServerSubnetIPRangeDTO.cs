namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDHCPServerSubnetIPRangeDTO {
		public string Id { get; set; }

		public object IpRangeHighAddress { get; set; }

		public string IpRangeLowAddress { get; set; }

		public static object IpRangeType { get; set; }
	}
}
