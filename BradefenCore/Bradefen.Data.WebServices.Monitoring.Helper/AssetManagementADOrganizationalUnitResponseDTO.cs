namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementADOrganizationalUnitResponseDTO {
		public global::System.Collections.Generic.List<object> Result { get; set; }
	}
}
