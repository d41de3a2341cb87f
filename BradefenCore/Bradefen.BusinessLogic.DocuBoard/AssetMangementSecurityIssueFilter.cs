namespace Bradefen.BusinessLogic.DocuBoard {
	public class AssetMangementSecurityIssueFilter {
		public int CustomerI3D { get; set; }

		public int? DeviceI3D { get; set; }
	}
}
