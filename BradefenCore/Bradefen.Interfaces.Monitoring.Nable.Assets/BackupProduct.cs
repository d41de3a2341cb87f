namespace Bradefen.Interfaces.Monitoring.Nable.Assets {
	public enum BackupProduct {
		Veeam,
		VeeamOne,
		VeeamWindowsAgentBackup,
		VeeamBackupAndReplicationServer,
		Symantec,
		Acronis,
		Arcserve
	}
}
