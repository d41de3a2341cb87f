namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementIISMimeMapSettingDTO {
		public string MimeType { get; set; }
	}
}
