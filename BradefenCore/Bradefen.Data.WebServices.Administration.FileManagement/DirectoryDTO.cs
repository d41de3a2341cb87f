namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class DirectoryDTO {
		public global::System.Collections.Generic.List<object> ChildrenDirectories { get; set; }

		public int DocumentCount { get; set; }

		public int FolderCount { get; set; }

		public int I3D { get; set; }

		public string Name { get; set; }

		public int? ParentDirectoryI3D { get; set; }
	}
}
