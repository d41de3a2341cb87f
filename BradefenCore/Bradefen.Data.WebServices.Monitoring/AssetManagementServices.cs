namespace Bradefen.Data.WebServices.Monitoring {
	/// <summary>Windows service names the inventory searches for.</summary>
	public static class AssetManagementServices {
		public const string InternetInformationServices = "W3SVC";
	}
}
