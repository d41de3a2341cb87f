namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementVirtualLunsDTO {
		public string BSN { get; set; }

		public string LT { get; set; }

		public string LUN { get; set; }

		public string MDL { get; set; }

		public string SerialNumber { get; set; }

		public int VirtualMachineI3D { get; set; }
	}
}
