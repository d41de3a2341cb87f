namespace Bradefen.Data.WebServices.Mail.Templates {
	public class MailTemplateDTO {
	}
}
