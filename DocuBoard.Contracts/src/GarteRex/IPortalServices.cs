/*
 * Declares two portal contracts: one finds CVE security issues for a list of applications and the
 * application matches for a CVE entry, the other takes authentication and runs calls against the
 * GarteRex REST service.
 */
using DocuBoard.Common.Helper;
using GarteRex.WebServices.Core.Connections;
using GarteRex.WebServices.Core.Entities.CveArea;
using GarteRex.WebServices.Core.Messages;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.Contracts.GarteRex
{
    public interface IPortalCveSecurityIssueService
    {
        Task<Result<List<CveSecurityIssueDTO>>>
            GetSecurityIssuesByApplicationList(List<PortalApplicationDTO> applications);

        Task<Result<List<MatchApplicationDetailDTO>>> GetMatchedApplicationDetailsByCveEntryIds(string cveEntryId);
    }

    public interface IPortalWebService
    {
        Result Initialize(PortalWebserviceAuthentification portalWebserviceAuthentification);

        /// <summary>
        /// The constraint requires T to derive from Response and have a public parameterless
        /// constructor, so an implementation can create a T itself; executeMethod receives the
        /// service and produces the response.
        /// </summary>
        Task<T> CallAsync<T>(Func<IGarteRexRestService, T> executeMethod) where T : Response, new();
    }
}
