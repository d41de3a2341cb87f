namespace Bradefen.Data.WebServices.Administration {
	public class AppUserDTO {
	}
}
