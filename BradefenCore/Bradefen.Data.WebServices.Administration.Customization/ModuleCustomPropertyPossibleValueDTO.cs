namespace Bradefen.Data.WebServices.Administration.Customization {
	public class ModuleCustomPropertyPossibleValueDTO {
		public int I3D { get; set; }

		public bool IsVisible { get; set; }

		public int ModuleCustomPropertyI3D { get; set; }

		public string Value { get; set; }
	}
}
