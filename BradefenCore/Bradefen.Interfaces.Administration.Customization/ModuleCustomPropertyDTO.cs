namespace Bradefen.Interfaces.Administration.Customization {
	public class ModuleCustomPropertyDTO {
	}
}
