namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementMonitorFilter {
		public int DeviceI3D { get; set; }

		public int EntriesPerPage { get; set; }

		public bool IsPaging { get; set; }

		public int Page { get; set; }
	}
}
