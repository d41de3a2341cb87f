namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementFolderInformationFilter {
		public int CustomerI3D { get; set; }

		public int DeviceI3D { get; set; }

		public int EntriesPerPage { get; set; }

		public bool IsPaging { get; set; }

		public bool IsShareRoot { get; set; }

		public int Page { get; set; }

		public object ParentI3D { get; set; }

		public bool SortDescending { get; set; }
	}
}
