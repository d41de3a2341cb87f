namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementOSFeatureResponseDTO {
		public global::System.Collections.Generic.List<object> Result { get; set; }
	}
}
