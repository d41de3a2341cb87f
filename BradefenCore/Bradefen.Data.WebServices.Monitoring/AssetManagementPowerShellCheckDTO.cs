namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementPowerShellCheckDTO {
		public int I3D { get; set; }

		public object PowerShellCheckName { get; set; }

		public string PowerShellScript { get; set; }
	}
}
