/*
 * Forwards asset management process reads, saves and deletes to the Bradefen web service and wraps
 * each outcome in a Result. Every method has the same shape: take the BLL logger, build an empty
 * Result, turn the argument into a request with ToRequest, await CallAsync on the shared
 * connection singleton, then copy the payload and set Success. Any exception is logged and
 * swallowed, so a caller gets back a Result whose Success was never set to true instead of a
 * thrown error. The class keeps no state of its own between calls.
 */
using Bradefen.Data.WebServices.Monitoring.Processes;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.Logging;
using log4net;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public class AssetManagementProcessService : IAssetManagementProcessService
    {
        public async Task<Result<List<AssetManagementProcessDTO>>> GetAssetManagementProcessesAsync(int customerI3D)
        {
            ILog log = DocuBoardLogging.DocuBoardBllLogger;

            var result = new Result<List<AssetManagementProcessDTO>>();
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementProcesses(customerI3D.ToRequest()));
                // List responses carry their payload in Result, while the single-item calls below
                // read Entity instead.
                result.ResultObject = response.Result;
                result.Success = true;
            }
            catch(Exception ex)
            {
                log.Error(ex);
            }
            // Returned on both paths; after a failure ResultObject is left unassigned, so callers
            // must check Success before reading it.
            return result;
        }

        public async Task<Result<AssetManagementProcessItemsDTO>> GetAssetManagementProcessItems(int processI3D)
        {
            ILog log = DocuBoardLogging.DocuBoardBllLogger;

            var result = new Result<AssetManagementProcessItemsDTO>();
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementProcessItems(processI3D.ToRequest()));
                // The whole item set for one process comes back as a single entity rather than a
                // list.
                result.ResultObject = response.Entity;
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
            ILog log = DocuBoardLogging.DocuBoardBllLogger;

            var result = new Result<AssetManagementProcessDTO>();
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateAssetManagementProcess(process.ToRequest()));
                // The entity comes from the service response, not from the process passed in.
                result.ResultObject = response.Entity;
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
            ILog log = DocuBoardLogging.DocuBoardBllLogger;

            var result = new Result();
            try
            {
                // The response is discarded, so Success means only that the call did not throw.
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementProcess(assetManagementProcessDto.ToRequest()));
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
