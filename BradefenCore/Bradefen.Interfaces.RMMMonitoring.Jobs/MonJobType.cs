namespace Bradefen.Interfaces.RMMMonitoring.Jobs {
	public enum MonJobType {
		SoftwareJob,
		Restart,
		Script,
		CMDCommand,
		ExecutePowershell,
		WindowsUpdateRebootShutdown,
		WindowsServiceRestart,
		SupRemoProcess,
		WakeOnLanMagicPackage,
		RemoveSoftware,
		SystemRestart,
		ScriptExecution,
		DeviceRestart,
		WakeOnLan,
		DeviceSoftwareUninstallation,
		Backup,
		HostbasedInventory,
		Jobs,
		Maintenance,
		RMMAgent,
		Shellscript,
		Update,
		ScriptCommand,
		ObjectToList
	}
}
