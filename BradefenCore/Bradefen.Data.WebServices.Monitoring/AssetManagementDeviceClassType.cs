namespace Bradefen.Data.WebServices.Monitoring {
	/// <summary>Device class names of Windows devices; a desktop is stored as a workstation.</summary>
	public static class AssetManagementDeviceClassType {
		public const string Desktop = "Workstation";
		public const string Server = "Server";
	}
}
