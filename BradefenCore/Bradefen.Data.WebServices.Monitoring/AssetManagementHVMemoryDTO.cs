namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVMemoryDTO {
		public object HVVirtualSystemSettingsI3D { get; set; }
		public long? VirtualQuantity { get; set; }
	}
}
