using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Helper;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Deployment
{
    /// <summary>
    /// Logs the acceptance of a package version's licence terms.
    /// </summary>
    public interface IPackageVersionEulaService
    {
        Task<Result> SaveAssetManagementVersionEulaLog(SaveAssetManagementVersionEulaLogRequest request);
    }
}
