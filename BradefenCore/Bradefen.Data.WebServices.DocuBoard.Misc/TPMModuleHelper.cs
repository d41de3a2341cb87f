namespace Bradefen.Data.WebServices.DocuBoard.Misc {
	public class TPMModuleHelper {
	}
}
