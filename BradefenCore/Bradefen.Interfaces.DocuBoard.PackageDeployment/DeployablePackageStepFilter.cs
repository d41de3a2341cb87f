namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public class DeployablePackageStepFilter {
	}
}
