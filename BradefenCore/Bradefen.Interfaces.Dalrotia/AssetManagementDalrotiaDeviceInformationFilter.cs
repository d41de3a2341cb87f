namespace Bradefen.Interfaces.Dalrotia {
	public class AssetManagementDalrotiaDeviceInformationFilter {
	}
}
