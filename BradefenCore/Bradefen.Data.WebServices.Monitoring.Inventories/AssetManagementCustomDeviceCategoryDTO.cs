namespace Bradefen.Data.WebServices.Monitoring.Inventories {
	public class AssetManagementCustomDeviceCategoryDTO {
		public int I3D { get; set; }

		public byte[] Image { get; set; }

		public bool IsActive { get; set; }

		public string Name { get; set; }
	}
}
