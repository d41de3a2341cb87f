namespace Bradefen.Data.WebServices.DocuBoard {
	public class LoadAssetManagementDeviceRatingRequest {
		public int I3D { get; set; }

		public object ObjectKind { get; set; }
	}
}
