namespace Bradefen.Data.WebServices.Accounts {
	public class AccountSearchItemDTOPagingDTO {
		public global::System.Collections.Generic.List<object> Result { get; set; }
	}
}
