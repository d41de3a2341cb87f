namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementCheckResultDataDTO {
		public string DeviceName { get; set; }
		public string CheckName { get; set; }
		public string CheckResult { get; set; }
	}
}
