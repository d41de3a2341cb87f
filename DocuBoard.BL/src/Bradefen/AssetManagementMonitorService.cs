/*
 * Forwards monitor queries, saves and deletes to the same remote web service and maps each reply
 * into a Result. Each method wraps its input with ToRequest and awaits CallAsync on the shared
 * connection, keeping no state between calls. Only the save tells AlreadyExists apart from other
 * failures, which lets callers treat a duplicate differently from an error.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.Contracts.Bradefen;
using Zenvirix.MVVM.Util;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.Messages;

namespace DocuBoard.BL.Bradefen
{
    public class AssetManagementMonitorService : IAssetManagementMonitorService
    {
        public async Task<DocuBoard.Common.Helper.Result<AssetManagementMonitorResponseDTO>> GetAssetManagementMonitorByFilter(AssetManagementMonitorFilter filter)
        {

            var result = new Response<AssetManagementMonitorResponseDTO>();
            // The same filter type is used for both the query and the delete below.
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementMonitorByFilter(filter.ToRequest()));

            if (result.Status != StatusCode.Success)
            {
                return Result<AssetManagementMonitorResponseDTO>.Error(result.Message);
            }

            // A Success reply is accepted even when Entity is null, so callers must handle a
            // successful result that has no value.
            return Result<AssetManagementMonitorResponseDTO>.Accept(result.Entity);
        }
        public async Task<DocuBoard.Common.Helper.Result<AssetManagementMonitorDTO>> SaveAssetManagementMonitor(AssetManagementMonitorDTO request)
        {
            var result = new Response<AssetManagementMonitorDTO>();
            result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementMonitor(request.ToRequest()));

            if (result.Status != StatusCode.Success)
            {
                // AlreadyExists is tested inside the non-Success branch, so a duplicate returns
                // AlreadyExist rather than a generic Error.
                if (result.Status == StatusCode.AlreadyExists)
                {
                     return Result<AssetManagementMonitorDTO>.AlreadyExist(result.Message);
                } else
                {
                     return Result<AssetManagementMonitorDTO>.Error(result.Message);
                }
            }

            // As with the query, a Success reply is accepted even if Entity is null.
            return Result<AssetManagementMonitorDTO>.Accept(result.Entity);
        }

        public async Task<DocuBoard.Common.Helper.Result> DeleteAssetManagementMonitorByFilter(AssetManagementMonitorFilter filter)
        {
            var response = new Response();
            response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementMonitorByFilter(filter.ToRequest()));

            // Same rule as the IIS server delete: only an Error status fails, so AlreadyExists or
            // any other status counts as success.
            return new DocuBoard.Common.Helper.Result { Success = response.Status != StatusCode.Error, Message = response.Message };
        }
    }
}
