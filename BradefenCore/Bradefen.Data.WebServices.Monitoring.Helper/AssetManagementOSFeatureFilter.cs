namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementOSFeatureFilter {
		public global::System.Collections.Generic.List<int?> CustomerI3Ds { get; set; }

		public int DeviceI3D { get; set; }

		public int EntriesPerPage { get; set; }

		public int FeatureID { get; set; }

		public bool IsPaging { get; set; }

		public int Page { get; set; }
	}
}
