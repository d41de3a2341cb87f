namespace Bradefen.Data.WebServices.Mail {
	public class MailSettingsDTO {
		public global::System.Collections.Generic.List<string> AllowedEmails { get; set; }

		public bool Bold { get; set; }

		public global::System.Drawing.Color Color { get; set; }

		public string FontFamily { get; set; }

		public int FontSize { get; set; }

		public string GraphAppId { get; set; }

		public string GraphAppSecret { get; set; }

		public string GraphAppTenant { get; set; }

		public string GraphFallbackSenderEmail { get; set; }

		public bool Italic { get; set; }

		public string SmtpHost { get; set; }

		public string SmtpPassword { get; set; }

		public int SmtpPort { get; set; }

		public bool SmtpSslActive { get; set; }

		public string SmtpUsername { get; set; }

		public bool Strikeout { get; set; }

		public int TimeOut { get; set; }

		public bool Underline { get; set; }

		public bool UseSmtpAuth { get; set; }

		public Bradefen.Interfaces.Mail.Enums.BradefenWebserviceMailType WebserviceMailClient { get; set; }
	}
}
