using System;

namespace Bradefen.Data.WebServices.DocuBoard {
	public class DeploymentInstallationHistoryDTO {
		public int CustomerI3D { get; set; }

		public string DeviceHostnameOrIp { get; set; }

		public int DeviceI3D { get; set; }

		public DateTime InstallDate { get; set; }

		public object InstallationKind { get; set; }

		public int VersionPortalI3D { get; set; }
	}
}
