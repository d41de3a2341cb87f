namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class DirectoryDTO : global::TaldaLia.Bradefen.WebServices.Entities.BaseDTO {
		public global::System.Collections.Generic.List<DirectoryDTO> ChildrenDirectories { get; set; }

		public int DocumentCount { get; set; }

		public int FolderCount { get; set; }

		public string Name { get; set; }

		public int? ParentDirectoryI3D { get; set; }
	}
}
