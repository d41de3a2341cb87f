namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExServerDTO {
		public global::System.Collections.Generic.List<AssetManagementExMailboxDatabaseDTO> AssetManagementExMailboxDatabases { get; set; }

		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public int I3D { get; set; }

		public string Identifier { get; set; }

		public global::System.DateTime? LastInventory { get; set; }

		public string Name { get; set; }

		public int? ServerCustomerI3D { get; set; }

		public string Type { get; set; }
	}
}
