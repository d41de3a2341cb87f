using Bradefen.Data.WebServices.Mail;
using TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager;

namespace Bradefen.Host.RestRequests {
	public class SendMailRequest {
		public global::Bradefen.Data.WebServices.Mail.MailBodyDTO Body { get; set; }

		public string MailFrom { get; set; }

		public string NameFrom { get; set; }

		public MailSettingsDTO OptionalSettings { get; set; }

		public global::Bradefen.Data.WebServices.Mail.MailRecipientDTO[] Recipients { get; set; }

		public MailSubjectDTO Subject { get; set; }
	}
}
