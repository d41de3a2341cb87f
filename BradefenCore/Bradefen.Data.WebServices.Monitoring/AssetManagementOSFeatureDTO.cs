namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementOSFeatureDTO {
		public int DeviceI3D { get; set; }

		public int? FeatureID { get; set; }

		public int? FeatureParentID { get; set; }

		public string Name { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementOSFeatureDTO> OSFeatures { get; set; }
	}
}
