namespace Bradefen.Data.WebServices.Administration.MasterData {
	public class CountryDTO {
	}
}
