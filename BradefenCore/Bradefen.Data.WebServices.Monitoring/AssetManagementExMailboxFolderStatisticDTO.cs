namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExMailboxFolderStatisticDTO {
		public object ExMailboxI3D { get; set; }

		public string FolderAndSubfolderSize { get; set; }

		public string FolderPath { get; set; }
	}
}
