namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementSQLInstanceDTO {
		public int I3D { get; set; }

		public string InstanceName { get; set; }

		public long SQLServerI3D { get; set; }

		public global::System.Collections.Generic.List<AssetManagementSQLDatabaseDTO> AssetManagementSQLDatabaseList { get; set; }
	}
}
