namespace Bradefen.Data.WebServices.Monitoring {
	/// <summary>Device class names as the devices overview carries them.</summary>
	public static class AssetManagementDevicesDeviceClass {
		public const string Exchange = "Exchange";
		public const string Switch = "Switch";
		public const string Unkown = "Unkown";
	}
}
