using Bradefen.Data.WebServices.Administration.Customization;

namespace Bradefen.Host.RestRequests {
	public class SaveCustomPropertyValuesRequest {
		public int? ObjectI3D { get; set; }

		public object ObjectKind { get; set; }

		public global::System.Collections.Generic.IList<ModuleCustomPropertyValueDTO> PropertyValues { get; set; }
	}
}
