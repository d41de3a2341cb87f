using System.Threading.Tasks;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// The account search of the password manager.
    /// </summary>
    public partial interface IBradefenRestService
    {
        Task<CommandResponse<AccountSearchItemDTOPagingDTO>> SearchAccounts(Request<SearchAccountsThroughPagingRequest> request);
    }
}
