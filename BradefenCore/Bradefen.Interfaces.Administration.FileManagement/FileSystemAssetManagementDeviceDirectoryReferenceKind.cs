namespace Bradefen.Interfaces.Administration.FileManagement {
	public enum FileSystemAssetManagementDeviceDirectoryReferenceKind {
		Device
	}
}
