namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDHCPFilterRecordDTO {
		public string Id { get; set; }
	}
}
