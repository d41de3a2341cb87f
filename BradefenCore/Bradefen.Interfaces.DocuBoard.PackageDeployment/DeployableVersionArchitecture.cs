namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public enum DeployableVersionArchitecture {
		X86,

		X64,

		Architecture32bit = X86,

		Architecture64bit = X64,

		X8632BitVersion = X86
	}
}
