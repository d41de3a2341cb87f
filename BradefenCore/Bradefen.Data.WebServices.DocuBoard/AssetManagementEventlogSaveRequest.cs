using Bradefen.Data.WebServices.Administration.AssetManagement;

namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementEventlogSaveRequest {
		public global::System.Collections.Generic.List<AssetManagementEventlogDTO> EventList { get; set; }

		public bool FirstCall { get; set; }
	}
}
