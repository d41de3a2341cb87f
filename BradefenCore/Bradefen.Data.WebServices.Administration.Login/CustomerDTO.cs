namespace Bradefen.Data.WebServices.Administration.Login {
	public class CustomerDTO {
	}
}
