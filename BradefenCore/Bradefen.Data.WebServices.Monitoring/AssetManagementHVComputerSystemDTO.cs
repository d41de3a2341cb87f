namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVComputerSystemDTO {
		public global::System.Collections.Generic.List<AssetManagementHVVirtualSystemSettingDTO> AssetManagementHVVirtualSystemSettingDtos { get; set; }

		public string ElementName { get; set; }

		public object HVSystemServiceSettingI3D { get; set; }

		public long I3D { get; set; }
	}
}
