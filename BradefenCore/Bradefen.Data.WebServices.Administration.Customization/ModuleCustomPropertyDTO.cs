using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Customization;

namespace Bradefen.Data.WebServices.Administration.Customization {
	public class ModuleCustomPropertyDTO {
		public string Category { get; set; }

		public CustomizationDataTypes DataType { get; set; }

		public int I3D { get; set; }

		public bool IsVisible { get; set; }

		public string Name { get; set; }

		public int? ObjectI3D { get; set; }

		public BradefenObjectKindNumeric ObjectKind { get; set; }

		public global::System.Collections.Generic.List<ModuleCustomPropertyPossibleValueDTO> PossibleValues { get; set; }

		public bool Sealable { get; set; }

		public int? SortOrder { get; set; }

		public string ValueMask { get; set; }
	}
}
