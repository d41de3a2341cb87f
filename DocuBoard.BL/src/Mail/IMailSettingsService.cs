using System.Threading.Tasks;
using Bradefen.Data.WebServices.Mail;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Helper;

namespace DocuBoard.BL.Mail
{
    /// <summary>
    /// The web service's mail settings, and mails sent through it.
    /// </summary>
    public interface IMailSettingsService
    {
        Task<Result> UpdateMailSettings(MailSettingsDTO mailSettingsDto);

        Task<Result<MailSettingsDTO>> GetMailSettings();

        Task<Result> SendMail(SendMailRequest sendMailRequest);
    }
}
