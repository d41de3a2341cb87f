/*
 * Saves a version EULA log entry by forwarding the request to the Bradefen web service through the
 * shared connection singleton and turning the service response into a Result for the caller.
 */
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Deployment;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.RestRequests.Accounting;

namespace DocuBoard.BL.Bradefen.Deployment;

public class PackageVersionEulaService : IPackageVersionEulaService
{
    /// <summary>
    /// The request goes on exactly as received and no ticket is added here, so the caller must fill
    /// in everything the request carries.
    /// </summary>
    public async Task<Result> SaveAssetManagementVersionEulaLog(SaveAssetManagementVersionEulaLogRequest request)
    {
        var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementVersionEulaLog(request));
        return result.ToResult();
    }
}
