namespace Bradefen.Interfaces.Dalrotia {
	public class AssetManagementDalrotiaDeviceInformationFilter {
		public object DeviceI3Ds { get; set; }
	}
}
