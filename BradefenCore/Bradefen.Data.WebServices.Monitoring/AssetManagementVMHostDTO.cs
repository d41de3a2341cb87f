namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementVMHostDTO {
		public global::System.Collections.Generic.List<AssetManagementVMMachineDTO> AssetManagementVMMachineList { get; set; }

		public int? CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string HostName { get; set; }

		public int I3D { get; set; }

		public object IPAddress { get; set; }

		public int? ManagementPort { get; set; }

		public double? MemorySize { get; set; }

		public double? TotalStorage { get; set; }

		public double? UsedStorage { get; set; }
	}
}
