namespace Bradefen.Host.RestRequests {
	public enum GetAssetManagementDeviceByIdentifierRequest {
		CustomerI3D,
		SortOrderColumn,
		SearchValue,
		TpmModuleOnly,
		ObjectToList
	}
}
