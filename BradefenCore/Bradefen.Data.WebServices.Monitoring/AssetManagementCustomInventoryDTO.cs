namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementCustomInventoryDTO {
		public int CustomDeviceCategoryI3D { get; set; }

		public int CustomerI3D { get; set; }

		public int I3D { get; set; }

		public bool IsActive { get; set; }

		public string Name { get; set; }
	}
}
