namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementPatchesCheckDTO {
		public int Error { get; set; }

		public int I3D { get; set; }

		public bool IncludeDriverPatches { get; set; }

		public bool IncludeOptionalPatches { get; set; }

		public int Warning { get; set; }
	}
}
