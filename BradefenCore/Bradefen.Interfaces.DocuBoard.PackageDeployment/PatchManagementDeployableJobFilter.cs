namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public class PatchManagementDeployableJobFilter {
		public global::System.Collections.Generic.List<int> CustomerI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> I3Ds { get; set; }

		public bool OnlyRunningJobs { get; set; }

		public bool OnlyTemplateJobs { get; set; }

		public object Status { get; set; }
	}
}
