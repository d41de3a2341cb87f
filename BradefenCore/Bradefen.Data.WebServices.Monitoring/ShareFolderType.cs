namespace Bradefen.Data.WebServices.Monitoring {
	/// <summary>
	/// Kind of a Windows share as WMI's Win32_Share reports it in Type; None when the value is not known.
	/// </summary>
	public enum ShareFolderType : long {
		None = -1,
		DiskDrive = 0,
		PrintQueue = 1,
		Device = 2,
		IPC = 3,
		DiskDriveAdmin = 2147483648,
		PrintQueueAdmin = 2147483649,
		DeviceAdmin = 2147483650,
		IPCAdmin = 2147483651
	}
}
