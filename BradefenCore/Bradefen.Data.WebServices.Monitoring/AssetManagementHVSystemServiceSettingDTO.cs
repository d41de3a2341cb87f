namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVSystemServiceSettingDTO {
		public object AssetManagementHVComputerSystemDtos { get; set; }

		public object AssetManagementHVVirtualSwitchDtos { get; set; }

		public object DefaultVirtualHardDiskPath { get; set; }

		public object HVSystemServiceI3D { get; set; }

		public int I3D { get; set; }
	}
}
