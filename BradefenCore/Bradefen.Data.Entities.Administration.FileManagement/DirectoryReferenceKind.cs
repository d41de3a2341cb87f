namespace Bradefen.Data.Entities.Administration.FileManagement {
	public class DirectoryReferenceKind {
		public static DirectoryReferenceKind AssetManagementDHCPServerImage { get; set; }

		public static DirectoryReferenceKind AssetManagementDevice { get; set; }

		public static DirectoryReferenceKind AssetManagementEvteToHost { get; set; }

		public static int AssetManagementHVServerDdo { get; set; }

		public static DirectoryReferenceKind AssetManagementSQLServer { get; set; }

		public static DirectoryReferenceKind AssetManagementTemplateHyperVServerLicenseDdo { get; set; }

		public static DirectoryReferenceKind CustomerObjectDirectory { get; set; }

		public static DirectoryReferenceKind Customer_Documents_Telephone { get; set; }

		public static DirectoryReferenceKind Device { get; set; }

		public static DirectoryReferenceKind DeviceDocuments { get; set; }

		public static DirectoryReferenceKind DeviceDocumentsSNMP { get; set; }

		public static DirectoryReferenceKind DocuBoardDocumentationDirectory { get; set; }

		public static DirectoryReferenceKind DocumentDirectory { get; set; }

		public static DirectoryReferenceKind FileBelongs { get; set; }

		public static DirectoryReferenceKind ManagementAssetCustom { get; set; }

		public static DirectoryReferenceKind ResidesInDirectory { get; set; }

		public static DirectoryReferenceKind TemplateDirectory { get; set; }

		public static DirectoryReferenceKind Templates { get; set; }

		public static DirectoryReferenceKind Vorlagenverzeichnis { get; set; }
	}
}
