namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVVirtualSystemSettingDTO {
		public global::System.Collections.Generic.List<AssetManagementHVMemoryDTO> AssetManagementHVMemoryDtos { get; set; }

		public global::System.Collections.Generic.List<AssetManagementHVProcessorDTO> AssetManagementHVProcessorDtos { get; set; }

		public object HVComputerSystemI3D { get; set; }

		public object I3D { get; set; }
	}
}
