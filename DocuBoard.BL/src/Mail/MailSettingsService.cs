/*
 * Forwards mail server settings and send-mail requests to the remote web service. Each call wraps
 * its data in a request that carries TicketManager's current ticket and translates the response
 * into a Result.
 */
using Bradefen.Data.WebServices.Mail;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DataObjects.Entities;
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
            // The response is not inspected, so this method reports success whenever CallAsync
            // returns without throwing.
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.UpdateMailSettings(new Request<MailSettingsDTO> { Ticket = TicketManager.Ticket, Data = mailSettingsDto }, true));

            return await Task.FromResult(Result.AsSuccess());
        }

        /// <summary>
        /// Loads mail server settings
        /// </summary>
        public async Task<Result<MailSettingsDTO>> GetMailSettings()
        {
            Response<MailSettingsDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMailSettings(new Request { Ticket = TicketManager.Ticket }));

            // The entity is returned as-is. If the service has no settings stored, success is
            // still reported with whatever Entity holds.
            return await Task.FromResult(Result<MailSettingsDTO>.AsSuccess(response.Entity));
        }

        /// <summary>
        /// Send Mail
        /// </summary>
        public async Task<Result> SendMail(SendMailRequest sendMailRequest)
        {
            Response<bool> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SendMail(new Request<SendMailRequest> { Ticket = TicketManager.Ticket, Data = sendMailRequest }));            
            // RequestWasProcessed decides the outcome. When it is false, the fixed credential
            // message is logged and returned as the failure.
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
