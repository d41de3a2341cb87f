namespace Bradefen.Interfaces.DocuBoard.Device {
	public class AssetManagementWindowsUpdateGuidWithDeviceI3D {
	}
}
