namespace Bradefen.Interfaces.ItPlaner {
	public enum ChecklistVirtualObjectKind {
		HasValue,
		Workstation,
		Server,
		Mac,
		Router,
		InventoryAssetManagementPage,
		InventoryAssetManagementDesktop,
		Client,
		PC,
		vAmmServer,
		vAmmWorkstation,
		Notebook,
		Android,
		iOS,
		MacOS,
		FileTransfer,
		Desktop,
		OSUpdatesDynamicCatergory,
		OSUpdatesCatergory,
		UnknownServerVirtualChecklist,
		UnknownPCVirtualChecklist,
		Device
	}
}
