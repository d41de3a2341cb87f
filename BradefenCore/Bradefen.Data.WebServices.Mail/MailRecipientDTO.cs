namespace Bradefen.Data.WebServices.Mail {
	public class MailRecipientDTO {
		public string DisplayName { get; set; }

		public string RecipientAddress { get; set; }
	}
}
