using System.Threading.Tasks;
using Bradefen.Interfaces.BL;
using DocuBoard.DAL.Common;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;

namespace DocuBoard.BL.Extensions
{
    /// <summary>
    /// Fills accounts from the web service.
    /// </summary>
    public static class AccountExtensions
    {
        /// <summary>
        /// Writes the logged-in employee's I3D to the account property of that name.
        /// </summary>
        public static async Task<Result> SetUser(this AccountDTO account, string userProperty)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetLoggedInUser(ConnectionGenericRestfulService.GetRequestBody())).ConfigureAwait(false);
            if (!response.Success)
            {
                return Result.AsError(response.Message);
            }

            typeof(AccountDTO).GetProperty(userProperty).SetValue(account, response.Entity.I3D);
            return Result.AsSuccess();
        }
    }
}
