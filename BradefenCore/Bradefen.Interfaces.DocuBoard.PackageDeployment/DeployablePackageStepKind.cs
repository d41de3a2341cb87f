namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public class DeployablePackageStepKind {
		public static DeployablePackageStepKind CopyFile { get; set; }

		public static DeployablePackageStepKind Install { get; set; }

		public static DeployablePackageStepKind Powershell { get; set; }

		public static DeployablePackageStepKind Reboot { get; set; }
	}
}
