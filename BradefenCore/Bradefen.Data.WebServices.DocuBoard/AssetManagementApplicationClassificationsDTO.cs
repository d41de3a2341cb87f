namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementApplicationClassificationsDTO {
		public string Caption { get; set; }

		public string Description { get; set; }

		public string ShortSign { get; set; }

		public int I3D { get; set; }

		public int? Parent { get; set; }

		public int SortOrder { get; set; }
	}
}
