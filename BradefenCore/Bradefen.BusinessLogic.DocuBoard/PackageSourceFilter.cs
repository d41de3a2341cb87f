namespace Bradefen.BusinessLogic.DocuBoard {
	public class PackageSourceFilter {
	}
}
