using Bradefen.Data.WebServices.Administration.Customization;

namespace Bradefen.Host.RestRequests {
	public class SaveCustomPropertyStructureRequest {
		public ModuleCustomPropertyDTO[] CustomProperties { get; set; }

		public int ObjectI3D { get; set; }

		public global::Bradefen.Interfaces.BradefenObjectKindNumeric ObjectKind { get; set; }
	}
}
