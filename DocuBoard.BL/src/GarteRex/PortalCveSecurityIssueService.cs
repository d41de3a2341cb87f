/*
 * Forwards CVE security-issue queries to a portal web service and turns its replies into Result
 * values. Each method wraps its argument as a request's Data, sends it through the injected
 * service's CallAsync and passes the awaited response to ResponseExtensions.ToResult.
 */
using DocuBoard.BL.GarteRex.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.GarteRex;
using GarteRex.WebServices.Core.Connections;
using GarteRex.WebServices.Core.Entities.CveArea;
using GarteRex.WebServices.Core.Messages;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.GarteRex
{
    public class PortalCveSecurityIssueService : IPortalCveSecurityIssueService
    {
        private readonly IPortalWebService _portalWebService;

        public PortalCveSecurityIssueService(IPortalWebService portalWebService)
        {
            _portalWebService = portalWebService;
        }

        public async Task<Result<List<CveSecurityIssueDTO>>> GetSecurityIssuesByApplicationList(List<PortalApplicationDTO> applications)
        {
            // The lambda picks the remote operation; the application list goes out unchanged,
            // without a null or empty check.
            var response = await _portalWebService.CallAsync(x => x.GetSecurityIssuesByApplicationList(new Request<List<PortalApplicationDTO>>
            {
                Data = applications,
            }));

            return ResponseExtensions.ToResult(response);
        }

        /// <summary>
        /// A single id string is sent as the request's Data, unchanged.
        /// </summary>
        public async Task<Result<List<MatchApplicationDetailDTO>>> GetMatchedApplicationDetailsByCveEntryIds(string cveEntryId)
        {
            var response = await _portalWebService.CallAsync(x => x.CveGetMatchedApplicationDetailsByCveEntryIds(new Request<string>
            {
                Data = cveEntryId,
            }));

            return ResponseExtensions.ToResult(response);
        }
    }
}
