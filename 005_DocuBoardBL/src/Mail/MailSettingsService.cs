using Bradefen.Data.WebServices.Mail;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.DataManager;
using DocuBoard.Contracts.Mail;
using DocuBoard.DataObjects.Entities;
using DocuBoard.DataObjects.Entities.Settings;
using DocuBoard.Logging;
using System.Net.Security;
using System.Threading.Tasks;
namespace DocuBoard.BL.Mail
{
    public class MailSettingsService : IMailSettingsService
    {
        /// <summary>
        /// Updates mail server settings
        /// </summary>
        public async Task<Result> UpdateMailSettings(MailSettingsDTO mailSettingsDto)
        {
            await DataManager.HostManager.Mail.SetSettings(mailSettingsDto, true);

            return await Task.FromResult(Result.AsSuccess());
        }

        /// <summary>
        /// Loads mail server settings
        /// </summary>
        public async Task<Result<MailSettingsDTO>> GetMailSettings()
        {
            Response<MailSettingsDTO> response = await DataManager.HostManager.Mail.GetSettings();

            return await Task.FromResult(Result<MailSettingsDTO>.AsSuccess(response.Entity));
        }

        /// <summary>
        /// Send Mail
        /// </summary>
        public async Task<Result> SendMail(SendMailRequest sendMailRequest)
        {
            Response<bool> response = await DataManager.HostManager.Mail.SendMail(sendMailRequest);            
            if (response.RequestWasProcessed)
            {
                return await Task.FromResult(Result.AsSuccess());
            }
            else
            {
                return await Task.FromResult(Result.Fail(DocuBoardLogging.LogException("Unable to verify your mail credentials. Please ensure the provided email address and password are correct.")));
            }
            
        }
    }
}
