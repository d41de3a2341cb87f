using Bradefen.Interfaces.Mail.Enums;

namespace Bradefen.Data.WebServices.Mail {
	public class MailBodyDTO {
		public string Text { get; set; }

		public BradefenMailBodyType Type { get; set; }
	}
}
