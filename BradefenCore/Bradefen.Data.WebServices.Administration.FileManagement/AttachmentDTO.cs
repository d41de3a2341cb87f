namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class AttachmentDTO {
		/// <summary>
		/// The marker that stored attachment names end with.
		/// </summary>
		public const string FileExtensionName = ".attachment";
	}
}
