namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public enum DeployablePackageStepKind {
		CopyFile,
		Powershell,
		Install,
		Reboot
	}
}
