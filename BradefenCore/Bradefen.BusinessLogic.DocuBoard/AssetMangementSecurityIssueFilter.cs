namespace Bradefen.BusinessLogic.DocuBoard {
	public class AssetMangementSecurityIssueFilter {
	}
}
