namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVSystemServiceDTO {
		public global::System.Collections.Generic.List<object> AssetManagementHVSystemServiceSettingDtos { get; set; }

		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string DeviceName { get; set; }

		public object Hostname { get; set; }

		public int I3D { get; set; }

		public object LastInventory { get; set; }

		public object OperationalStatus { get; set; }
	}
}
