using Bradefen.Interfaces.Monitoring.Nable.Assets;

namespace Bradefen.Data.WebServices.Monitoring {
	public class DeleteBackupProductRequest {
		public object CustomerI3D { get; set; }

		public BackupProduct Product { get; set; }

		public string Version { get; set; }
	}
}
