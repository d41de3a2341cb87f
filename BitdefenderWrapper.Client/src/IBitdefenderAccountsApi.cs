/*
 * Declares account operations: one creates an account from parameters and returns a creation
 * response, the other fetches a list of accounts.
 */
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Params.Accounts;
using Bitdefender.Net.Contracts.Responses;
using Bitdefender.Net.Contracts.Responses.Models;

namespace BitdefenderWrapper.Client
{
    public interface IBitdefenderAccountsApi
    {
        Task<BitdefenderCreateResponse> CreateAccount(CreateAccountParams createParams);

        Task<GetAccountsListResponse> GetAccountsList(GetAccountsListParams getParams);
    }
}
