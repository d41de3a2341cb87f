using System;

namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class PatchManagementDeployableJobDTO {
		public bool AvailableThroughSoftwareKiosk { get; set; }

		public DateTime CreationDate { get; set; }

		public int? CustomerI3D { get; set; }

		public bool ForceUpdate { get; set; }

		public int I3D { get; set; }

		public global::Bradefen.Interfaces.DocuBoard.PackageDeployment.DeployableJobInstallationTyp InstallationTyp { get; set; }

		public string Name { get; set; }

		public bool OnStartup { get; set; }

		public DateTime StartJobDateTime { get; set; }

		public int? TemplateJobI3D { get; set; }

		public global::System.Collections.Generic.List<string> Tags { get; set; }
	}
}
