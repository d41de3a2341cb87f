namespace Bradefen.Data.WebServices.DocuBoard.AntiVirus {
	public class AssetManagementAntivirusPolicyScanResultFilter {
	}
}
