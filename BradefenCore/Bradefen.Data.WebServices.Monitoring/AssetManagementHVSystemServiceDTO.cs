namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVSystemServiceDTO {
		public global::System.Collections.Generic.List<AssetManagementHVSystemServiceSettingDTO> AssetManagementHVSystemServiceSettingDtos { get; set; }

		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string DeviceName { get; set; }

		public object Hostname { get; set; }

		public int I3D { get; set; }

		public object LastInventory { get; set; }

		public int? OperationalStatus { get; set; }
	}
}
