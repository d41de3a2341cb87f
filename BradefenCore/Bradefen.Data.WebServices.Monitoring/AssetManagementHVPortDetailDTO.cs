namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVPortDetailDTO {
		public object HVSwitchPortI3D { get; set; }
	}
}
