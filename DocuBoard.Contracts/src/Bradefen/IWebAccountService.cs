using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Data.WebServices.Administration.Login;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// The web accounts of the customer portal and their rights.
    /// </summary>
    public interface IWebAccountService
    {
        Task<Result<int?>> SaveWebAccount(WebAccountDTO webAccount);

        Task<Result<WebRightsDTO>> GetCustomerAdministrationWebRight();

        Task<Result<List<WebRightsDTO>>> GetAllWebRights();

        Task<Result<List<WebRightsCategoriesDTO>>> GetAllWebRightCategoriesAsync();

        Task<Result<bool>> WebAccountHasRequestedRight(int rightI3D);

        Task<Result<List<WebAccountDTO>>> GetAllWebAccounts();

        Task<Result<List<WebAccountDTO>>> GetWebAccountsByI3Ds(List<int> i3Ds);

        Task<Result> UpdateWebAccountPassword(WebAccountPasswordRequest passwordRequest);

        Task<Result> DeleteWebAccount(int webAccI3D);
    }
}
