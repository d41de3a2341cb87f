namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVVirtualSwitchDTO {
		public global::System.Collections.Generic.List<AssetManagementHVSwitchPortDTO> AssetManagementHVSwitchPortDtos { get; set; }

		public string Description { get; set; }

		public string ElementName { get; set; }

		public int? EnabledDefault { get; set; }

		public int? HealthState { get; set; }

		public string Name { get; set; }

		public string Status { get; set; }

		public object HVSystemServiceSettingI3D { get; set; }

		public int I3D { get; set; }
	}
}
