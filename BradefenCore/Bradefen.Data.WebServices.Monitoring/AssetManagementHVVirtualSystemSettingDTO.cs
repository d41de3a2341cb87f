namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVVirtualSystemSettingDTO {
		public object AssetManagementHVMemoryDtos { get; set; }

		public object AssetManagementHVProcessorDtos { get; set; }

		public object HVComputerSystemI3D { get; set; }

		public object I3D { get; set; }
	}
}
