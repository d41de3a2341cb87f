using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using log4net;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Exceptions are logged and not rethrown, so a failed call is visible only through Success.
    /// </summary>
    public class AssetManagementSecurityIssueService : IAssetMangementSecurityIssuesService
    {
        public async Task<Result<List<AssetManagementSecurityIssueDTO>>> GetSecurityIssues(AssetMangementSecurityIssueFilter filter)
        {
            var log = Loggers.GetLogger(this.GetType());

            var result = new Result<List<AssetManagementSecurityIssueDTO>>();
            try
            {
                // The object array holds the remote operation's arguments in order; here the
                // filter is the only one.
                var response = await WebserviceCommunicationHelper.ExecuteWithConnectionAsync(typeof(AssetManagementSecurityIssueDTO), "Get", new object[] { filter });
                result.Success = true;
                result.ResultObject = response.ResultContent;
            }
            catch(Exception ex)
            {
                log.Error(ex);
            }
            return result;
        }

        public async Task<Result<List<AssetManagementSecurityIssueDTO>>> SaveOrUpdateSecurityIssues(List<AssetManagementSecurityIssueDTO> issues)
        {
            var log = Loggers.GetLogger(this.GetType());

            var result = new Result<List<AssetManagementSecurityIssueDTO>>();
            try
            {
                var response = await WebserviceCommunicationHelper.ExecuteWithConnectionAsync(typeof(AssetManagementSecurityIssueDTO), "SaveOrUpdate", new object[] { issues });
                result.Success = true;
                // The result is whatever the service returns, not the list that was passed in.
                result.ResultObject = response.ResultContent;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return result;
        }

        public async Task<Result> DeleteSecurityIssues(List<int> issueId)
        {
            var log = Loggers.GetLogger(this.GetType());

            var result = new Result();
            try
            {
                // All ids go in one call, so a single exception marks the whole batch as failed
                // without saying which ids were affected.
                await WebserviceCommunicationHelper.ExecuteWithConnectionAsync(typeof(AssetManagementSecurityIssueDTO), "DeleteSecurityIssues", new object[] { issueId });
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
            var log = Loggers.GetLogger(this.GetType());

            var result = new Result();
            try
            {
                // This acts on whatever the filter matches rather than on explicit ids.
                await WebserviceCommunicationHelper.ExecuteWithConnectionAsync(typeof(AssetManagementSecurityIssueDTO), "DeleteDeviceFromIssuesByFilter", new object[] { filter });
                result.Success = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return result;
        }
    }
}
