namespace Bradefen.Data.Entities.Administration.FileManagement {
	/// <summary>
	/// Which directory of an object is asked for. The customer documents' root and folders ask for
	/// the one template directory under two names.
	/// </summary>
	public enum DirectoryReferenceKind {
		AssetManagementDHCPServerImage,
		AssetManagementDevice,
		AssetManagementEvteToHost,
		AssetManagementHVServerDdo,
		AssetManagementSQLServer,
		AssetManagementTemplateHyperVServerLicenseDdo,
		CustomerObjectDirectory,
		Customer_Documents_Telephone,
		Device,
		DeviceDocuments,
		DeviceDocumentsSNMP,
		DocuBoardDocumentationDirectory,
		DocumentDirectory,
		FileBelongs,
		ManagementAssetCustom,
		ResidesInDirectory,
		TemplateDirectory,
		Vorlagenverzeichnis,
		Templates = TemplateDirectory
	}
}
