namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class DocPagesDTO {
		public byte[] Data { get; set; }
	}
}
