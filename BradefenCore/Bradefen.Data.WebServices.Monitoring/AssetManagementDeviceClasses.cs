namespace Bradefen.Data.WebServices.Monitoring {
	/// <summary>Device class names of network and virtualisation devices.</summary>
	public static class AssetManagementDeviceClasses {
		public const string Hypervisor = "Hypervisor";
		public const string Firewall = "Firewall";
		public const string Network = "Network";
	}
}
