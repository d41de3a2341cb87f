using Bradefen.Data.WebServices.Monitoring.Processes;
using DocuBoard.Common.DI;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using log4net;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Each method wraps one web service call and reports failure through the returned Result
    /// instead of throwing, so callers must check Success.
    /// </summary>
    public class AssetManagementProcessService : IAssetManagementProcessService
    {
        public async Task<Result<List<AssetManagementProcessDTO>>> GetAssetManagementProcessesAsync(int customerI3D)
        {
            ILog log = Loggers.GetLogger(this.GetType());

            var result = new Result<List<AssetManagementProcessDTO>>();
            try
            {
                // The operation is chosen by a string name together with the DTO type, so a typo
                // or rename is not caught by the compiler.
                var response = await WebserviceCommunicationHelper.ExecuteWithConnectionAsync(typeof(AssetManagementProcessDTO), "GetList", new object[] { customerI3D });
                result.ResultObject = response.ResultContent;
                result.Success = true;
            }
            catch(Exception ex)
            {
                // The error is only logged: Success is not set to true and ResultObject is left
                // unassigned.
                log.Error(ex);
            }
            return result;
        }

        public async Task<Result<AssetManagementProcessItemsDTO>> GetAssetManagementProcessItems(int processI3D)
        {
            ILog log = Loggers.GetLogger(this.GetType());

            var result = new Result<AssetManagementProcessItemsDTO>();
            try
            {
                var response = await WebserviceCommunicationHelper.ExecuteWithConnectionAsync(typeof(AssetManagementProcessItemsDTO), "Get", new object[] { processI3D });
                result.ResultObject = response.ResultContent;
                result.Success = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return result;
        }

        public async Task<Result<AssetManagementProcessDTO>> SaveAssetManagementProcessAsync(AssetManagementProcessDTO process)
        {
            ILog log = Loggers.GetLogger(this.GetType());

            var result = new Result<AssetManagementProcessDTO>();
            try
            {
                // The result holds the service's response content, not the process object that was
                // passed in.
                var response = await WebserviceCommunicationHelper.ExecuteWithConnectionAsync(typeof(AssetManagementProcessDTO), "SaveOrUpdate", new object[] { process });
                result.ResultObject = response.ResultContent;
                result.Success = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            return result;
        }

        public async Task<Result> DeleteAssetManagementProcessAsync(AssetManagementProcessDTO assetManagementProcessDto)
        {
            ILog log = Loggers.GetLogger(this.GetType());

            var result = new Result();
            try
            {
                // Delete has no result object, so Success alone shows whether the call threw.
                await WebserviceCommunicationHelper.ExecuteWithConnectionAsync(typeof(AssetManagementProcessDTO), "Delete", new object[] { assetManagementProcessDto });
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
