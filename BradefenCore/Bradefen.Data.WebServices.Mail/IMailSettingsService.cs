using System.Threading.Tasks;
using Bradefen.Host.RestRequests;

namespace Bradefen.Data.WebServices.Mail {
	public interface IMailSettingsService {
		Task GetMailSettings();

		Task SendMail(SendMailRequest sendMailRequest);

		Task UpdateMailSettings(object optionalSettings);
	}
}
