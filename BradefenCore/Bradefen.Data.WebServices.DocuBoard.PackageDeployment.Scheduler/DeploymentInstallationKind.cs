namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class DeploymentInstallationKind {
	}
}
