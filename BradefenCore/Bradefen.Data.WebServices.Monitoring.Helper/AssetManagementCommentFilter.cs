namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementCommentFilter {
		public int CustomerI3D { get; set; }

		public int I3D { get; set; }

		public int ObjectI3D { get; set; }

		public int ObjectKind { get; set; }

		public string ObjectSpecialKey { get; set; }
	}
}
