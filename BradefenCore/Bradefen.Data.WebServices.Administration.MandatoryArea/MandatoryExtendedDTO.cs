namespace Bradefen.Data.WebServices.Administration.MandatoryArea {
	public class MandatoryExtendedDTO {
	}
}
