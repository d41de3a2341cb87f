namespace Bradefen.Data.WebServices.Accounts {
	public class AccountSearchItemDTOPagingDTO {
		public int Count { get; set; }

		public global::System.Collections.Generic.List<AccountSearchItemDTO> Result { get; set; }
	}
}
