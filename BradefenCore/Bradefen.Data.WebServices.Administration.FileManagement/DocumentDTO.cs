using System;
using Bradefen.Data.WebServices.EmployeeArea;

namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class DocumentDTO : global::TaldaLia.Bradefen.WebServices.Entities.BaseDTO {
		public global::Bradefen.Interfaces.Administration.Documents.DocumentFlags Flags { get; set; }

		public static object Added { get; set; }

		public static object CreatedAt { get; set; }

		public DateTime? CreatedDate { get; set; }

		public static object CreationDate { get; set; }

		public static object DocumentCategory { get; set; }

		public object DocumentSize { get; set; }

		public byte[] FileData { get; set; }

		public static object FileLength { get; set; }

		public static object FileSize { get; set; }

		public static object Filename { get; set; }

		public static object Filesize { get; set; }

		public EmployeeDTO LockedBy { get; set; }

		public string LockedByWorkstation { get; set; }

		public string LockedFilePath { get; set; }

		public string Name { get; set; }

		public object Version { get; set; }
	}
}
