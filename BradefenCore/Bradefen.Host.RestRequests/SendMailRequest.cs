using Bradefen.Data.WebServices.Mail;
using TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager;

namespace Bradefen.Host.RestRequests {
	public class SendMailRequest {
		public object Body { get; set; }

		public string MailFrom { get; set; }

		public string NameFrom { get; set; }

		public MailSettingsDTO OptionalSettings { get; set; }

		public object Recipients { get; set; }

		public MailSubjectDTO Subject { get; set; }
	}
}
