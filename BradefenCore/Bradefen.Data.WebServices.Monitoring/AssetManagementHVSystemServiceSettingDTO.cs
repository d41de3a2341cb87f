namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVSystemServiceSettingDTO {
		public global::System.Collections.Generic.List<AssetManagementHVComputerSystemDTO> AssetManagementHVComputerSystemDtos { get; set; }

		public global::System.Collections.Generic.List<AssetManagementHVVirtualSwitchDTO> AssetManagementHVVirtualSwitchDtos { get; set; }

		public object DefaultExternalDataRoot { get; set; }

		public object DefaultVirtualHardDiskPath { get; set; }

		public object HVSystemServiceI3D { get; set; }

		public int I3D { get; set; }

		public object MaximumMacAddress { get; set; }

		public object MinimumMacAddress { get; set; }

		public object NumaSpanningEnabled { get; set; }
	}
}
