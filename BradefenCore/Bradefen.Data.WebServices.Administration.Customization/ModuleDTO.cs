namespace Bradefen.Data.WebServices.Administration.Customization {
	public class ModuleDTO {
	}
}
