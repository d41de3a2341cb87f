/*
 * Wraps the remote web service's account operations (accounts, addresses and address contacts) as
 * asynchronous calls that return a Result. Every method follows one path: it converts the incoming
 * filter or request with ToRequest and sends it through the shared singleton web-service instance
 * with CallAsync. It then passes the response through AnalyseSuccessResult and hands it back. The
 * class keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.Bradefen
{
    public class AccountService : IAccountService
    {
        #region Public Methods

        /// <summary>
        /// Calls the same GetAccounts operation as GetAccount, but unwraps a single account instead
        /// of returning the response as it stands.
        /// </summary>
        public async Task<Result<AccountDTO>> GetAccountByFilter(AccountFilter filter)
        {
            // ConfigureAwait(false) lets the rest of the method continue without resuming on the
            // caller's synchronization context.
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAccounts(filter.ToRequest())).ConfigureAwait(false);
            // The analysed response replaces the raw one, so IsSuccess below is read from what
            // AnalyseSuccessResult returned.
            response = response.AnalyseSuccessResult();
            // On success only the first entry of ReturnData.Values is kept; if there are no
            // entries, FirstOrDefault yields the default value and the call still passes. On
            // failure the ReturnCode is turned into readable text that becomes the failure
            // message.
            var result = response.IsSuccess
                ? Result.Pass(response.ReturnData.Values.FirstOrDefault())
                : Result.Fail<AccountDTO>(response.ReturnCode.GetActionResultModel().GetResultReadableTextBlock());
            return result;
        }

        /// <inheritdoc />
        public async Task<Result<AccountDTO>> CreateNewAccount(CreateNewAccountRequest request)
        {
            Response<AccountDTO> result = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateNewAccount(request.ToRequest())).ConfigureAwait(false);
            result = result.AnalyseSuccessResult();
            // The analysed Response is returned where a Result is expected, so its success or
            // error state reaches the caller without further mapping.
            return result;
        }

        /// <inheritdoc />
        public async Task<Result<AccountDTO>> SaveAccount(SaveAccountRequest request)
        {
            Response<AccountDTO> result = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAccount(request.ToRequest())).ConfigureAwait(false);
            result = result.AnalyseSuccessResult();
            return result;
        }

        /// <inheritdoc />
        public async Task<Result> DeleteAccount(DeleteAccountRequest data)
        {
            // The non-generic Response is used because deletion carries no return data.
            Response result = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAccount(data.ToRequest())).ConfigureAwait(false);
            result = result.AnalyseSuccessResult();
            return result;
        }

        /// <inheritdoc />
        public async Task<Result<AccountDTO>> GetAccount(AccountFilter data)
        {
            // Unlike GetAccountByFilter, the whole analysed response is returned and no single
            // entry is picked.
            Response<AccountDTO> result = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAccounts(data.ToRequest())).ConfigureAwait(false);
            result = result.AnalyseSuccessResult();
            return result;
        }

        /// <inheritdoc />
        public async Task<Result<List<AccountAddressDTO>>> GetAccountAddresses(GetAccountAddressesFilter request)
        {
            Response<List<AccountAddressDTO>> result = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAccountAddresses(request.ToRequest())).ConfigureAwait(false);
            result = result.AnalyseSuccessResult();
            return result;
        }

        /// <inheritdoc />
        public async Task<Result<List<AccountAddressContactDTO>>> GetAccountAddressContacts(GetAccountAddressContactsRequest request)
        {
            // The service answers with a single-contact response type, and ToListResult below
            // turns it into the list result that the signature promises.
            Response<AccountAddressContactDTO> result = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAccountAddressContacts(request.ToRequest())).ConfigureAwait(false);
            result = result.AnalyseSuccessResult();
            return DAL.Common.Extensions.ResponseExtensions.ToListResult(result);
        }

        /// <inheritdoc />
        public async Task<Result<AccountAddressContactDTO>> CreateNewAccountAddressContact(CreateNewAccountAddressContactRequest request)
        {
            Response<AccountAddressContactDTO> result = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateNewAccountAddressContact(request.ToRequest())).ConfigureAwait(false);
            result = result.AnalyseSuccessResult();
            return result;
        }

        /// <inheritdoc />
        public async Task<Result<AccountAddressDTO>> CreateNewAccountAddress(CreateNewAccountAddressRequest request)
        {
            Response<AccountAddressDTO> result = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateNewAccountAddress(request.ToRequest())).ConfigureAwait(false);
            result = result.AnalyseSuccessResult();
            return result;
        }

        #endregion
    }
}
