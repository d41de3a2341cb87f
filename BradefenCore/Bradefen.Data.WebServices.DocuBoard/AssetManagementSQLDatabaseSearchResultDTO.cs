namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementSQLDatabaseSearchResultDTO {
		public object DatabaseName { get; set; }

		public string DeviceName { get; set; }

		public string InstanceName { get; set; }
	}
}
