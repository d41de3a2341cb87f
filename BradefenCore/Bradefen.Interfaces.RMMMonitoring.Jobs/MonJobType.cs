namespace Bradefen.Interfaces.RMMMonitoring.Jobs {
	public enum MonJobType {
		SoftwareJob,
		Script,
		CMDCommand,
		ExecutePowershell,
		WindowsUpdateRebootShutdown,
		WindowsServiceRestart,
		SupRemoProcess,
		WakeOnLanMagicPackage,
		RemoveSoftware,
		ScriptExecution,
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
		ObjectToList,
		Folder,
		// A device restart (DeviceRestartJobInput): saved as DeviceRestart, looked for as Restart and SystemRestart.
		DeviceRestart,
		Restart = DeviceRestart,
		SystemRestart = DeviceRestart
	}
}
