namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementSQLServerDTO {
		public int? CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string Description { get; set; }

		public string DeviceName { get; set; }

		public object DisplayName { get; set; }

		public int I3D { get; set; }

		public int? I3DKu { get; set; }

		public global::System.DateTime? LastInventory { get; set; }

		public object LastSync { get; set; }

		public object ServerInfo { get; set; }

		public global::System.Collections.Generic.List<AssetManagementSQLInstanceDTO> AssetManagementSQLInstanceList { get; set; }
	}
}
