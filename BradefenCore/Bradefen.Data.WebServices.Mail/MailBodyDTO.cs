namespace Bradefen.Data.WebServices.Mail {
	public class MailBodyDTO {
		public string Text { get; set; }
	}
}
