namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVSwitchPortDTO {
		public global::System.Collections.Generic.List<AssetManagementHVPortDetailDTO> AssetManagementHVPortDetailDtos { get; set; }

		public object HVVirtualSwitchI3D { get; set; }

		public object I3D { get; set; }
	}
}
