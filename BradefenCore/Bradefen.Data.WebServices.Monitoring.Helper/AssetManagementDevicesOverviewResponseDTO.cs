namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementDevicesOverviewResponseDTO {
		public global::System.Collections.Generic.List<object> Result { get; set; }
	}
}
