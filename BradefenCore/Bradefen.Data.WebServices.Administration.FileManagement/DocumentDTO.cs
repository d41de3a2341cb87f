using System;
using Bradefen.Data.WebServices.EmployeeArea;

namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class DocumentDTO : global::TaldaLia.Bradefen.WebServices.Entities.BaseDTO {
		public global::Bradefen.Interfaces.Administration.Documents.DocumentFlags Flags { get; set; }

		public DateTime? Added { get; set; }

		public DateTime? CreatedAt { get; set; }

		public DateTime? CreatedDate { get; set; }

		public DateTime? CreationDate { get; set; }

		public string DocumentCategory { get; set; }

		public object DocumentSize { get; set; }

		public byte[] FileData { get; set; }

		public long? FileLength { get; set; }

		public long? FileSize { get; set; }

		public string Filename { get; set; }

		public long? Filesize { get; set; }

		public EmployeeDTO LockedBy { get; set; }

		public string LockedByWorkstation { get; set; }

		public string LockedFilePath { get; set; }

		public string Name { get; set; }

		public object Version { get; set; }
	}
}
