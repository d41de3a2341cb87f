namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExServerDTO {
		public global::System.Collections.Generic.List<AssetManagementExMailboxDatabaseDTO> AssetManagementExMailboxDatabases { get; set; }

		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public int I3D { get; set; }

		public static object Identifier { get; set; }

		public static object LastInventory { get; set; }

		public string Name { get; set; }

		public static object ServerCustomerI3D { get; set; }

		public static object Type { get; set; }
	}
}
