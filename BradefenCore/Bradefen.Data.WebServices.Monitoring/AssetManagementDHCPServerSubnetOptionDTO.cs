namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDHCPServerSubnetOptionDTO {
		public string Id { get; set; }
	}
}
