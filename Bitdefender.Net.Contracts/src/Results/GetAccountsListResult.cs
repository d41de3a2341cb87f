/*
 * Names the paged result type for account list items and adds no fields.
 */
using Bitdefender.Net.Contracts.Responses.Models;

namespace Bitdefender.Net.Contracts.Results
{
    public class GetAccountsListResult : PagedResult<Bitdefender.Net.Contracts.Models.Accounts.AccountListItem>
    {
       
    }
}
