namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVProcessorDTO {
		public object HVVirtualSystemSettingsI3D { get; set; }
		public long? VirtualQuantity { get; set; }
	}
}
