namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementFolderPermissionFilter {
		public int EntriesPerPage { get; set; }

		public object FolderI3D { get; set; }

		public object FolderI3Ds { get; set; }

		public bool IsPaging { get; set; }

		public int Page { get; set; }

		public bool SortDescending { get; set; }
	}
}
