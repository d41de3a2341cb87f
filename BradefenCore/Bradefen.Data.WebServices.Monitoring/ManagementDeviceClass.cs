namespace Bradefen.Data.WebServices.Monitoring {
	/// <summary>Device class names of Windows computers and servers.</summary>
	public static class ManagementDeviceClass {
		public const string ComputerClass = "Workstation";
		public const string ServerClass = "Server";
	}
}
