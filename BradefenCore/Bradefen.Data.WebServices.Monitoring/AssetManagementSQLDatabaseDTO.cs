namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementSQLDatabaseDTO {
		public string DatabaseName { get; set; }

		public long I3D { get; set; }

		public global::System.DateTime? LastBackupFullReplica { get; set; }

		public global::System.DateTime? LastInventory { get; set; }

		public double? LastSize { get; set; }

		public long SQLInstanceI3D { get; set; }
	}
}
