namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementSQLDatabaseSearchResultDTO {
		public object CustomerI3D { get; set; }

		public object DatabaseI3D { get; set; }

		public string DatabaseName { get; set; }

		public string DeviceName { get; set; }

		public object InstanceI3D { get; set; }

		public string InstanceName { get; set; }

		public object ServerI3D { get; set; }
	}
}
