using Bradefen.Interfaces.Administration.Customization;

namespace Bradefen.Data.WebServices.Administration.Customization {
	public class ModuleCustomPropertyDTO {
		public string Category { get; set; }

		public CustomizationDataTypes DataType { get; set; }

		public int I3D { get; set; }

		public bool IsVisible { get; set; }

		public string Name { get; set; }

		public int ObjectI3D { get; set; }

		public object ObjectKind { get; set; }

		public int? SortOrder { get; set; }
	}
}
