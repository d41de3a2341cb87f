/*
 * Relays security issue lookups, bulk saves and deletes to the Bradefen web service, each
 * returning a Result. The filter, list or id list is turned into a request with ToRequest and sent
 * through CallAsync on the shared connection singleton. The read and save calls copy the
 * response's Result list out. Errors are caught and logged rather than rethrown, so callers must
 * test Success instead of catching exceptions. No state lives in the class between calls.
 */
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using log4net;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public class AssetManagementSecurityIssueService : IAssetMangementSecurityIssuesService
    {
        public async Task<Result<List<AssetManagementSecurityIssueDTO>>> GetSecurityIssues(AssetMangementSecurityIssueFilter filter)
        {
            var log = DocuBoardLogging.DocuBoardBllLogger;

            var result = new Result<List<AssetManagementSecurityIssueDTO>>();
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetSecurityIssues(filter.ToRequest()));
                // Success is set only after the awaited call returns without throwing; the payload
                // is copied just after.
                result.Success = true;
                result.ResultObject = response.Result;
            }
            catch(Exception ex)
            {
                log.Error(ex);
            }
            return result;
        }

        public async Task<Result<List<AssetManagementSecurityIssueDTO>>> SaveOrUpdateSecurityIssues(List<AssetManagementSecurityIssueDTO> issues)
        {
            var log = DocuBoardLogging.DocuBoardBllLogger;

            var result = new Result<List<AssetManagementSecurityIssueDTO>>();
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateSecurityIssues(issues.ToRequest()));
                result.Success = true;
                // The returned list is the one sent back by the service, not the issues list
                // passed in.
                result.ResultObject = response.Result;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return result;
        }

        public async Task<Result> DeleteSecurityIssues(List<int> issueId)
        {
            var log = DocuBoardLogging.DocuBoardBllLogger;

            var result = new Result();
            try
            {
                // All ids travel in one request; no response content is read, so Success only
                // reports that the call completed.
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteSecurityIssues(issueId.ToRequest()));
                result.Success = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return result;
        }

        public async Task<Result> DeleteDeviceFromIssuesByFilter(AssetMangementSecurityIssueFilter filter)
        {
            var log = DocuBoardLogging.DocuBoardBllLogger;

            var result = new Result();
            try
            {
                // Takes the same filter type as GetSecurityIssues, but here it selects devices to
                // remove from issues in one call.
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteDeviceFromIssuesByFilter(filter.ToRequest()));
                result.Success = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            // On an exception this Result is returned with Success never set.
            return result;
        }
    }
}
