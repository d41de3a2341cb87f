namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public class DeployablePackageConditionState {
	}
}
