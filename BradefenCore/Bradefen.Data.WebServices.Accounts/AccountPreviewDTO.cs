namespace Bradefen.Data.WebServices.Accounts {
	public class AccountPreviewDTO {
		public int? CustomerNumber { get; set; }

		public int CustomerI3D { get; set; }
	}
}
