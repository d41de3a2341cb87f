namespace Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment {
	public class AssetManagementDeviceTreeInformationDTO {
	}
}
