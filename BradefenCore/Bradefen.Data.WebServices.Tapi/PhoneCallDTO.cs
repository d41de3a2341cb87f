namespace Bradefen.Data.WebServices.Tapi {
	public class PhoneCallDTO {
	}
}
