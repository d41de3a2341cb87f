/*
 * Declares the asynchronous contract for asset-management event log data: reading providers for a
 * device, saving, filtering, paging, counting by severity and deleting entries, plus managing
 * event log descriptions and per-device event log types. Every member returns a Task whose payload
 * is wrapped in Result, so callers await the call and then check the Result before using the
 * value. Listing, deletion, severity counts and the latest inventory date all take the same
 * AssetManagementEventlogFilter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.Lists;
using Bradefen.Interfaces.Events;
using TaldaLia.Bradefen.WebServices.Entities.Administration.AssetManagement;
using TaldaLia.Bradefen.WebServices.Entities.Eventlog;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.Common.Helper;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;


namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementEventlogService
    {
        /// <summary>
        /// This is the only member keyed by a plain deviceI3D, and it yields a list of strings
        /// rather than DTOs.
        /// </summary>
        Task<Result<List<string>>> GetEventlogProviders(int deviceI3D);

        Task<Result> SaveOrUpdateAssetManagementEventlogs(AssetManagementEventlogSaveRequest data);

        Task<Result<List<AssetManagementEventlogDTO>>> GetAssetManagementEventlogsByFilter(AssetManagementEventlogFilter data);

        Task<Result> DeleteAssetManagementEventlogs(AssetManagementEventlogFilter data);

        /// <summary>
        /// Paging takes its own filter type and returns a PagingList instead of a plain List.
        /// </summary>
        Task<Result<PagingList<AssetManagementEventlogDTO>>> GetAssetManagementEventlogsPaging(AssetManagementEventlogPagingFilter data);

        Task<Result<List<AssetManagementEventlogSeverityCountObject>>> GetAssetManagementEventlogSeverityCount(AssetManagementEventlogFilter data);

        /// <summary>
        /// Takes a bare int named data instead of a filter object.
        /// </summary>
        Task<Result<List<EventlogEventIdObject>>> GetAssetManagmenetEventlogEventIds(int data);

        Task<Result<List<AssetManagementEventlogDescriptionDTO>>> GetAssetManagmenetEventlogDescriptionsByFilter(AssetManagementEventlogDescriptionFilter filter);

        Task<Result<List<AssetManagementEventlogDescriptionDTO>>> SaveOrUpdateAssetManagmenetEventlogDescriptions(List<AssetManagementEventlogDescriptionDTO> toSave);

        Task<Result> DeleteAssetManagmenetEventlogDescriptionsByFilter(AssetManagementEventlogDescriptionFilter filter);

        /// <summary>
        /// The DateTime is nullable, so a successful Result can still carry no date, and callers
        /// must handle null.
        /// </summary>
        Task<Result<DateTime?>> GetLatestEventlogInventoryDate(AssetManagementEventlogFilter filter);

        /// <summary>
        /// Accepts a whole list of types in one call.
        /// </summary>
        Task<Result<AssetManagementDeviceEventLogTypeDTO>> SaveAssetManagementDeviceEventLogType(IList<AssetManagementDeviceEventLogTypeDTO> eventLogType);

        Task<Result> DeleteAssetManagementDeviceEventLogTypeByFilter(AssetManagementDeviceEventLogTypeFilter assetManagementDeviceEventLogTypeFilter);

        Task<Result<List<AssetManagementDeviceEventLogTypeDTO>>> GetAssetManagementDeviceEventLogTypeByFilter(AssetManagementDeviceEventLogTypeFilter filter);
    }
}
