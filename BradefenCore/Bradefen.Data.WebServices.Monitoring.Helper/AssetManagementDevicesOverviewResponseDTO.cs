namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementDevicesOverviewResponseDTO {
		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.DocuBoard.CustomerDashboard.AssetManagementDevicesOverviewDTO> Result { get; set; }
	}
}
