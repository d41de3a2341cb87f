namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementSQLDatabaseDTO {
		public string DatabaseName { get; set; }

		public long I3D { get; set; }

		public static object LastBackupFullReplica { get; set; }

		public static object LastInventory { get; set; }

		public static object LastSize { get; set; }

		public long SQLInstanceI3D { get; set; }
	}
}
