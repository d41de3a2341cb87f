using System.Threading.Tasks;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;

namespace Bradefen.Controls.PasswordManager.Interfaces
{
    /// <summary>
    /// The account search the search dialog runs through the connector of the screen that opens it.
    /// </summary>
    public interface IAccountSearchConnector
    {
        Task<Response<AccountSearchItemDTO>> SearchAccounts(SearchAccountsThroughPagingRequest request);
    }
}
