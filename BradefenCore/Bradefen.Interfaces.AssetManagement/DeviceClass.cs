namespace Bradefen.Interfaces.AssetManagement {
	/// <summary>
	/// Device classes an asset is inventoried as; a device's class text is the member name.
	/// </summary>
	public enum DeviceClass {
		Server,
		LinuxServer,
		Switch,
		BradefenNow,
		BradefenNowDive
	}
}
