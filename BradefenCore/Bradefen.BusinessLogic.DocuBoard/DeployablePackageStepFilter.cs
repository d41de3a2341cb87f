namespace Bradefen.BusinessLogic.DocuBoard {
	public class DeployablePackageStepFilter {
	}
}
