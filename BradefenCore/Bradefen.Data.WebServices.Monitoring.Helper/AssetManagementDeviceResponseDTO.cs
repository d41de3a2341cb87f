namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementDeviceResponseDTO {
		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO> Result { get; set; }
	}
}
