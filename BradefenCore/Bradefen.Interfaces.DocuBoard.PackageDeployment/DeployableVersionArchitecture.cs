namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public class DeployableVersionArchitecture {
		public static DeployableVersionArchitecture Architecture32bit { get; set; }

		public static DeployableVersionArchitecture Architecture64bit { get; set; }

		public static object X64 { get; set; }

		public static object X86 { get; set; }

		public static DeployableVersionArchitecture X8632BitVersion { get; set; }
	}
}
