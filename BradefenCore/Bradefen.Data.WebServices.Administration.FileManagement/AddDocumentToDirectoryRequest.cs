namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class AddDocumentToDirectoryRequest {
		public object DirectoryID { get; set; }

		public byte[] FileData { get; set; }

		public string Filename { get; set; }
	}
}
