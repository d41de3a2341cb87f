namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementVirtualLunsDTO {
		public static object BSN { get; set; }

		public static object LT { get; set; }

		public static object LUN { get; set; }

		public static object MDL { get; set; }

		public string SerialNumber { get; set; }

		public int VirtualMachineI3D { get; set; }
	}
}
