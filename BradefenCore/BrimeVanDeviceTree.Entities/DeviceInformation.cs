using Bradefen.Data.WebServices.Monitoring;

namespace BrimeVanDeviceTree.Entities {
	public class DeviceInformation {
		public DeviceInformation(object webService) {
		}

		public global::System.Collections.Generic.List<AssetManagementApplicationDTO> Applications { get; set; }

		public static object LoadedDeviceInformation { get; set; }
	}
}
