namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class DocumentDTO {
	}
}
