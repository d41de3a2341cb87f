using Bradefen.Data.Entities.Administration.FileManagement;

namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class GetDirectoryReferenceRequest {
		public int ObjectI3D { get; set; }

		public object ObjectKind { get; set; }

		public DirectoryReferenceKind ReferenceKind { get; set; }
	}
}
