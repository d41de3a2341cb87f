namespace Bradefen.Data.WebServices.CustomerArea {
	public class AccountSearchItemDTOPagingDTO {
	}
}
