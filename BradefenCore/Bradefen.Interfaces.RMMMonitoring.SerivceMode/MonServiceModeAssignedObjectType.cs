namespace Bradefen.Interfaces.RMMMonitoring.SerivceMode {
	public enum MonServiceModeAssignedObjectType {
		DeviceKindUpdates,
		WindowsUpdatePolicy
	}
}
