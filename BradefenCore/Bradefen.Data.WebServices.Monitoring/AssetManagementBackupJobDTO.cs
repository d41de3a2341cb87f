using System;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementBackupJobDTO {
		public string AdditionalInformation { get; set; }

		public object CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public DateTime EndTime { get; set; }

		public string ErrorReason { get; set; }

		public int I3D { get; set; }

		public string JobId { get; set; }

		public string Name { get; set; }

		public BackupProduct Product { get; set; }

		public string ProductVersion { get; set; }

		public DateTime StartTime { get; set; }

		public BackupStatus Status { get; set; }
	}
}
