using System;
using System.Threading.Tasks;
using AutoMapper;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using Zenvirix.MVVM.Util;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.Messages;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Passes asset monitor lookups, saves and deletes to the remote monitoring service and maps
    /// each Response to a Result.
    /// </summary>
    public class AssetManagementMonitorService : IAssetManagementMonitorService
    {
        public async Task<DocuBoard.Common.Helper.Result<AssetManagementMonitorResponseDTO>> GetAssetManagementMonitorByFilter(AssetManagementMonitorFilter filter)
        {

            var result = new Response<AssetManagementMonitorResponseDTO>();
            using (var utilMonitoringManagement = MonitoringManagementUtil.GetFactory<IMonitoringManagement>())
            {
                result = await utilMonitoringManagement.Channel.GetAssetManagementMonitorByFilter(filter);
            }

            if (result.Status != ResponseStateType.Success)
            {
                return Result<AssetManagementMonitorResponseDTO>.Error(result.Message);
            }

            // A Success reply is accepted even when Data is null, so callers must handle a
            // successful result that has no value.
            return Result<AssetManagementMonitorResponseDTO>.Accept(result.Data);
        }
        public async Task<DocuBoard.Common.Helper.Result<AssetManagementMonitorDTO>> SaveAssetManagementMonitor(AssetManagementMonitorDTO request)
        {
            var result = new Response<AssetManagementMonitorDTO>();
            using (var utilMonitoringManagement = MonitoringManagementUtil.GetFactory<IMonitoringManagement>())
            {
                result = await utilMonitoringManagement.Channel.SaveAssetManagementMonitor(request);
            }

            if (result.Status != ResponseStateType.Success)
            {
                // A duplicate is reported through AlreadyExist so callers can tell it apart from
                // other failures. Every other non-Success status becomes an error.
                if (result.Status == ResponseStateType.AlreadyExists)
                {
                     return Result<AssetManagementMonitorDTO>.AlreadyExist(result.Message);
                } else
                {
                     return Result<AssetManagementMonitorDTO>.Error(result.Message);
                }
            }

            return Result<AssetManagementMonitorDTO>.Accept(result.Data);
        }

        public async Task<DocuBoard.Common.Helper.Result> DeleteAssetManagementMonitorByFilter(AssetManagementMonitorFilter filter)
        {
            var response = new Response();
            using (var utilMonitoringManagement = MonitoringManagementUtil.GetFactory<IMonitoringManagement>())
            {
                response = await utilMonitoringManagement.Channel.DeleteAssetManagementMonitorByFilter(filter);
            }

            // Only the Error status marks a failed delete. All other statuses are reported as
            // success.
            return new DocuBoard.Common.Helper.Result { Success = response.Status != ResponseStateType.Error, Message = response.Message };
        }
    }
}
