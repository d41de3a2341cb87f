namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementDeviceResponseDTO {
		public global::System.Collections.Generic.List<object> Result { get; set; }
	}
}
