namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementSearchDatabaseByNameRequest {
		public object CustomerI3D { get; set; }

		public string SearchText { get; set; }
	}
}
