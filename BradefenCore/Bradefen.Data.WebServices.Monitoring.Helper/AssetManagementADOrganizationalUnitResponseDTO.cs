namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementADOrganizationalUnitResponseDTO {
		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementADOrganizationalUnitDTO> Result { get; set; }
	}
}
