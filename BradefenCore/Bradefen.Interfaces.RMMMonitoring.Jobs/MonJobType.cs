namespace Bradefen.Interfaces.RMMMonitoring.Jobs {
	public enum MonJobType {
		SoftwareJob,
		Restart,
		Script,
		SystemRestart,
		ScriptExecution,
		DeviceRestart,
		Backup,
		HostbasedInventory,
		Jobs,
		Maintenance,
		RMMAgent,
		Shellscript,
		Update,
		WakeOnLan,
		DeviceSoftwareUninstallation,
		CMDCommand,
		ExecutePowershell,
		WindowsUpdateRebootShutdown,
		WindowsServiceRestart,
		SupRemoProcess,
		WakeOnLanMagicPackage,
		RemoveSoftware,
		ScriptCommand,
		ObjectToList
	}
}
