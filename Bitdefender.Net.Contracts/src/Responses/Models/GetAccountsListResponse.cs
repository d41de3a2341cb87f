/*
 * Binds the response envelope's result to the paged list of accounts.
 */
using Bitdefender.Net.Contracts.Models.Accounts;
using Bitdefender.Net.Contracts.Results;

namespace Bitdefender.Net.Contracts.Responses.Models
{
    public class GetAccountsListResponse : BitdefenderResponse<GetAccountsListResult>
    {
    }
}
