namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExServerDTO {
		public object AssetManagementExMailboxDatabases { get; set; }

		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public long I3D { get; set; }

		public static object Identifier { get; set; }

		public static object LastInventory { get; set; }

		public string Name { get; set; }

		public static object ServerCustomerI3D { get; set; }

		public static object Type { get; set; }
	}
}
