namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVVirtualSwitchDTO {
		public global::System.Collections.Generic.List<AssetManagementHVSwitchPortDTO> AssetManagementHVSwitchPortDtos { get; set; }

		public string ElementName { get; set; }

		public object HVSystemServiceSettingI3D { get; set; }

		public int I3D { get; set; }
	}
}
