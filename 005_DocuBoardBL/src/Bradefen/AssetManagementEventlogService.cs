using Bradefen.Data.Helpers;
using Bradefen.Data.Lists;
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Events;
using TaldaLia.Bradefen.WebServices.Entities.Administration.AssetManagement;
using TaldaLia.Bradefen.WebServices.Entities.Eventlog;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Each method awaits exactly one DocuBoardHelper call and wraps its Response in a Result.
    /// There is no try/catch, so exceptions thrown by the helper reach the caller as exceptions,
    /// not as a failed Result.
    /// </summary>
    public class AssetManagementEventlogService : IAssetManagementEventlogService
    {
        /// <summary>
        /// The helper returns a Response of single strings, which goes straight into a Result of a
        /// string list. The other list-returning methods follow the same element-to-list pairing.
        /// </summary>
        public async Task<Result<List<string>>> GetEventlogProviders(int deviceI3D)
        {
            Response<string> response = await DocuBoardHelper.GetGetEventlogProviders(deviceI3D);
            return new Result<List<string>>(response);
        }

        public async Task<Result> SaveOrUpdateAssetManagementEventlogs(AssetManagementEventlogSaveRequest data){
            Response response = await DocuBoardHelper.SaveAssetManagementEventLogs(data);
            return new Result(response);
        }
        public async Task<Result<List<AssetManagementEventlogDTO>>> GetAssetManagementEventlogsByFilter(AssetManagementEventlogFilter data)
        {
            Response<AssetManagementEventlogDTO> response = await DocuBoardHelper.GetAssetManagementEventlogsByFilter(data);
            return new Result<List<AssetManagementEventlogDTO>>(response);
        }

        public async Task<Result> DeleteAssetManagementEventlogs(AssetManagementEventlogFilter data)
        {
            Response response = await DocuBoardHelper.DeleteAssetManagementEventlogs(data);
            return new Result(response);
        }

        /// <summary>
        /// Here the response and the result share the same PagingList type, so the element-to-list
        /// pairing does not apply.
        /// </summary>
        public async Task<Result<PagingList<AssetManagementEventlogDTO>>> GetAssetManagementEventlogsPaging(AssetManagementEventlogPagingFilter data)
        {
            Response<PagingList<AssetManagementEventlogDTO>> response = await DocuBoardHelper.GetAssetManagementEventlogsPaging(data);
            return new Result<PagingList<AssetManagementEventlogDTO>>(response);
        }

        public async Task<Result<List<AssetManagementEventlogSeverityCountObject>>> GetAssetManagementEventlogSeverityCount(AssetManagementEventlogFilter data)
        {
            Response<AssetManagementEventlogSeverityCountObject> response = await DocuBoardHelper.GetAssetManagementEventlogSeverityCount(data);
            return new Result<List<AssetManagementEventlogSeverityCountObject>>(response);
        }

        public async Task<Result<List<EventlogEventIdObject>>> GetAssetManagmenetEventlogEventIds(int data)
        {
            Response<EventlogEventIdObject> response = await DocuBoardHelper.GetAssetManagmenetEventlogEventIds(data);
            return new Result<List<EventlogEventIdObject>>(response);
        }
        public async Task<Result<List<AssetManagementEventlogDescriptionDTO>>> GetAssetManagmenetEventlogDescriptionsByFilter(AssetManagementEventlogDescriptionFilter filter)
        {
            Response<AssetManagementEventlogDescriptionDTO> response = await DocuBoardHelper.GetAssetManagmenetEventlogDescriptionsByFilter(filter);
            return new Result<List<AssetManagementEventlogDescriptionDTO>>(response);
        }
        /// <summary>
        /// Unlike SaveOrUpdateAssetManagementEventlogs, which returns only a status, this save
        /// returns the descriptions carried by the response.
        /// </summary>
        public async Task<Result<List<AssetManagementEventlogDescriptionDTO>>> SaveOrUpdateAssetManagmenetEventlogDescriptions(List<AssetManagementEventlogDescriptionDTO> toSave)
        {
            Response<AssetManagementEventlogDescriptionDTO> response = await DocuBoardHelper.SaveOrUpdateAssetManagmenetEventlogDescriptions(toSave);
            return new Result<List<AssetManagementEventlogDescriptionDTO>>(response);
        }

        public async Task<Result> DeleteAssetManagmenetEventlogDescriptionsByFilter(AssetManagementEventlogDescriptionFilter filter)
        {
            Response response = await DocuBoardHelper.DeleteAssetManagmenetEventlogDescriptionsByFilter(filter);
            return new Result(response);
        }
        /// <summary>
        /// The date is nullable, so a successful Result may still hold no value. Callers must check
        /// for that before using it.
        /// </summary>
        public async Task<Result<DateTime?>> GetLatestEventlogInventoryDate(AssetManagementEventlogFilter filter)
        {
            Response<DateTime?> response = await DocuBoardHelper.GetLatestEventlogInventoryDate(filter);
            return new Result<DateTime?>(response);
        }

        /// <summary>
        /// Takes a whole list of log types but returns a Result for a single DTO rather than a
        /// list. This signature gives callers no way to read back one entry per saved item.
        /// </summary>
        public async Task<Result<AssetManagementDeviceEventLogTypeDTO>> SaveAssetManagementDeviceEventLogType(IList<AssetManagementDeviceEventLogTypeDTO> eventLogType)
        {
            Response<AssetManagementDeviceEventLogTypeDTO> response = await DocuBoardHelper.SaveAssetManagementDeviceEventLogType(eventLogType);
            return new Result<AssetManagementDeviceEventLogTypeDTO>(response);
        }

        public async Task<Result> DeleteAssetManagementDeviceEventLogTypeByFilter
            (AssetManagementDeviceEventLogTypeFilter assetManagementDeviceEventLogTypeFilter)
        {
            Response response = await DocuBoardHelper.DeleteAssetManagementDeviceEventLogTypeByFilter(assetManagementDeviceEventLogTypeFilter);
            return new Result(response);
        }

        public async Task<Result<List<AssetManagementDeviceEventLogTypeDTO>>> GetAssetManagementDeviceEventLogTypeByFilter(AssetManagementDeviceEventLogTypeFilter filter)
        {
            Response<AssetManagementDeviceEventLogTypeDTO> response = await DocuBoardHelper.GetAssetManagementDeviceEventLogTypeByFilter(filter);
            return new Result<List<AssetManagementDeviceEventLogTypeDTO>>(response);
        }
    }
}
