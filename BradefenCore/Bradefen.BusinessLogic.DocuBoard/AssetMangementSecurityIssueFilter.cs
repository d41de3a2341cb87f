namespace Bradefen.BusinessLogic.DocuBoard {
	public class AssetMangementSecurityIssueFilter {
		public int CustomerI3D { get; set; }

		public object DeviceI3D { get; set; }
	}
}
