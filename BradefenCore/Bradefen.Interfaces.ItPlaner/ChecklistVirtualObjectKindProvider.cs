namespace Bradefen.Interfaces.ItPlaner {
	/// <summary>Device class texts (lower case; callers compare without case) that choose a device's checklist object kind.</summary>
	public static class ChecklistVirtualObjectKindProvider {
		public const string ClassMicrosoftWindows = "microsoft windows";
		public const string ClassLinux = "linux";
		public const string ClassMacOS = "mac";
		public const string ClassFirewall = "firewall";
		public const string ClassSwitch = "switch";
		public const string ClassAccessPoint = "access point";
	}
}
