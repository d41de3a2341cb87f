namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class AccountUiSettings {
		public bool HasAddDirectoryRight { get; set; }

		public bool HasAddDocumentRight { get; set; }

		public bool HasDeleteDirectoryRight { get; set; }

		public bool HasDeleteDocumentRight { get; set; }

		public bool HasReadDocumentRight { get; set; }

		public bool HasRenameDirectoryRight { get; set; }

		public bool HasRenameDocumentRight { get; set; }
	}
}
