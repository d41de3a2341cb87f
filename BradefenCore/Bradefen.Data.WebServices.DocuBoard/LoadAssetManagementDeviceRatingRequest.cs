namespace Bradefen.Data.WebServices.DocuBoard {
	public class LoadAssetManagementDeviceRatingRequest {
	}
}
