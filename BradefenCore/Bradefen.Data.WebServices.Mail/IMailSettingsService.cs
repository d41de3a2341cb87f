namespace Bradefen.Data.WebServices.Mail {
	public class IMailSettingsService {
	}
}
