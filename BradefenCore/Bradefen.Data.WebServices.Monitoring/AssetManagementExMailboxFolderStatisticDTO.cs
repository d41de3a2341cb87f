namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExMailboxFolderStatisticDTO {
		public object ExMailboxI3D { get; set; }

		public static object FolderAndSubfolderSize { get; set; }

		public static object FolderPath { get; set; }
	}
}
