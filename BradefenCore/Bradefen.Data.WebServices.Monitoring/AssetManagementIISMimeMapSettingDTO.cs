namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementIISMimeMapSettingDTO {
		public int IISServerI3D { get; set; }

		public string MimeType { get; set; }
	}
}
