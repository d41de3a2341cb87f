namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementOSFeatureResponseDTO {
		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSFeatureDTO> Result { get; set; }
	}
}
