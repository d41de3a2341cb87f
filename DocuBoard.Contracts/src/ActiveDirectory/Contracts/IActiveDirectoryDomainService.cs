/*
 * Declares the asynchronous contract for saving, loading by I3D, and deleting by customer I3D a
 * whole asset-management domain, each call reporting its outcome through a Result.
 */
using Bradefen.Data.WebServices.Monitoring.Inventories;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Enums;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.ActiveDirectory.Contracts
{
    public interface IActiveDirectoryDomainService
    {
        Task<Result<AssetManagementDomainDTO>> SaveFullDomain(AssetManagementDomainDTO domain);

        Task<Result<AssetManagementDomainDTO>> GetFullDomain(int domainI3D);

        Task<Result> DeleteFullDomainByCustomerI3D(int customeri3D);
    }
}
