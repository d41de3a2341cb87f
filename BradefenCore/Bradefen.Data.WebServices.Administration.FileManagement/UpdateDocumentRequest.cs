namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class UpdateDocumentRequest {
		public int DocumentID { get; set; }

		public byte[] FileData { get; set; }

		public string Filename { get; set; }
	}
}
