using Bradefen.Data.WebServices.Mail;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Helper;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Mail
{
    /// <summary>
    /// The mail server settings and sending a mail through them.
    /// </summary>
    public interface IMailSettingsService
    {
        Task<Result> UpdateMailSettings(MailSettingsDTO mailSettingsDto);

        Task<Result<MailSettingsDTO>> GetMailSettings();

        Task<Result> SendMail(SendMailRequest sendMailRequest);
    }
}
