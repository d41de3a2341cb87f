namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class PatchManagementDeployableJobInstallationHistoryFilter {
		public object JobI3Ds { get; set; }

		public int Offset { get; set; }

		public int Size { get; set; }
	}
}
