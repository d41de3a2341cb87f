namespace Bradefen.Interfaces.ItPlaner {
	public enum ChecklistVirtualObjectKind {
		HasValue,
		Workstation,
		Server,
		Mac,
		Router,
		FileTransfer,
		Android,
		iOS,
		MacOS,
		Client,
		InventoryAssetManagementPage,
		InventoryAssetManagementDesktop,
		PC,
		Notebook,
		vAmmServer,
		vAmmWorkstation,
		UnknownServerVirtualChecklist,
		UnknownPCVirtualChecklist,
		OSUpdatesDynamicCatergory,
		OSUpdatesCatergory,
		Desktop,
		Device
	}
}
