using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Interfaces;

namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public class GetDirectoryReferenceRequest {
		public int ObjectI3D { get; set; }

		public BradefenObjectKindNumeric ObjectKind { get; set; }

		public DirectoryReferenceKind ReferenceKind { get; set; }
	}
}
