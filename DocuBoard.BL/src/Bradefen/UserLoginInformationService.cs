using System.Threading.Tasks;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// The login of the signed-in user.
    /// </summary>
    public class UserLoginInformationService : IUserLoginInformationService
    {
        /// <summary>
        /// Sets a new password for the user the session ticket belongs to; once changed, the session's
        /// connection signs in again with the new one.
        /// </summary>
        public async Task<Result> UpdatePassword(string newPassword)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.UpdateUserLoginPassword(new Request<string> { Ticket = TicketManager.Ticket, Data = newPassword }));

            var result = response.ToResult();
            if (result.IsSuccess)
            {
                ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance.Password = newPassword;
            }

            return result;
        }
    }
}
