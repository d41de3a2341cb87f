using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Helper;
using Bradefen.Host.Messages;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using System.Threading.Tasks;
using API = Bradefen.Hm.Host.API;
using BLResult = Bradefen.Interfaces.BL.Result;

namespace DocuBoard.BL.ActiveDirectory
{
    /// <summary>
    /// Saves, loads and deletes a customer's full Active Directory domain through the web API.
    /// </summary>
    public class ActiveDirectoryDomainService : IActiveDirectoryDomainService
    {
        public async Task<Result<AssetManagementDomainDTO>> SaveFullDomain(AssetManagementDomainDTO domain)
        {
            // The whole domain DTO is posted in one request, and a domain DTO comes back.
            var response = await PerformRequestExtendedResult<AssetManagementDomainDTO, AssetManagementDomainDTO,
                AssetManagementDomainDTO>(domain,
                (f, data) => new PostRequest<AssetManagementDomainDTO>(new RequestParametersPath1<AssetManagementDomainDTO>(API.PostFullDomain))
                {
                    Parameters = domain
                });

            return response;
        }

        public async Task<Result<AssetManagementDomainDTO>> GetFullDomain(int domainI3D)
        {
            // domainI3D is the domain's key and is sent as the request parameter under the
            // GetFullDomainByI3D path.
            var response = await PerformRequestExtendedResult<AssetManagementDomainDTO, AssetManagementDomainDTO, int>(domainI3D,
                (f, data) => new GetRequest<AssetManagementDomainDTO>(new RequestParametersPath2<AssetManagementDomainDTO>(API.GetFullDomain, API.GetFullDomainByI3D))
                {
                    Parameters = domainI3D
                });

            return response;
        }

        public async Task<Result> DeleteFullDomainByCustomerI3D(int customeri3D)
        {
            // Deletion is keyed by the customer, not by the domain.
            var response = await PerformRequestExtendedResult<BLResult, Response, int>(customeri3D,
                    (f, data) => new DeleteRequest<Response>(new RequestParametersPath2<BLResult>(API.DeleteFullDomain, API.DeleteFullDomainByCustomeri3))
                    {
                        Parameters = customeri3D
                    });

            // Result.Create turns the typed response into the untyped Result that the interface
            // returns.
            return Result.Create(response);
        }
    }
}
