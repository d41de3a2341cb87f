namespace Bradefen.Interfaces.Events {
	public class AssetManagementEventlogPagingFilter {
		public int EntriesPerPage { get; set; }

		public AssetManagementEventlogFilter Filter { get; set; }

		public int Page { get; set; }
	}
}
