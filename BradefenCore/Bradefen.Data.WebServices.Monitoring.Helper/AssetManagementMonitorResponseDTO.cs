namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementMonitorResponseDTO {
		public global::System.Collections.Generic.List<AssetManagementMonitorDTO> Result { get; set; }
	}
}
