/*
 * Forwards asset-management event log operations to the Bradefen web service. Each method wraps
 * its argument in a Request together with the current TicketManager ticket, sends it through the
 * shared ConnectionGenericRestfulService singleton, and converts the Response into a Result. The
 * class keeps no state of its own; the only shared state is the singleton connection and the
 * ticket. Three conversions are used: a Response without data becomes a plain Result, ToResult
 * turns a Response<T> into a Result of List<T>, and ToSingleResult turns it into a Result<T>. No
 * method depends on another having been called first.
 */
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
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Each method awaits exactly one web service call and wraps its Response in a Result.
    /// There is no try/catch, so exceptions thrown by the call reach the caller as exceptions,
    /// not as a failed Result.
    /// </summary>
    public class AssetManagementEventlogService : IAssetManagementEventlogService
    {
        /// <summary>
        /// The web service returns a Response of single strings, which goes straight into a Result of a
        /// string list. The other list-returning methods follow the same element-to-list pairing.
        /// </summary>
        public async Task<Result<List<string>>> GetEventlogProviders(int deviceI3D)
        {
            // TicketManager.Ticket is read inside the lambda at the moment the request is built,
            // so each call sends whatever ticket is current then. The device id is the only
            // payload.
            Response<string> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetEventlogProviders(new Request<int> { Ticket = TicketManager.Ticket, Data = deviceI3D }));
            return response.ToResult();
        }

        /// <summary>
        /// Returns a Result without data, so the caller learns only success or failure and not what
        /// was stored. The client method is named SaveOrUpdate, while the service operation it
        /// invokes is SaveAssetManagementEventLogs.
        /// </summary>
        public async Task<Result> SaveOrUpdateAssetManagementEventlogs(AssetManagementEventlogSaveRequest data){
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementEventLogs(new Request<AssetManagementEventlogSaveRequest> { Ticket = TicketManager.Ticket, Data = data }));
            return response.ToResult();
        }
        public async Task<Result<List<AssetManagementEventlogDTO>>> GetAssetManagementEventlogsByFilter(AssetManagementEventlogFilter data)
        {
            // Each Response element is one event log DTO, and ToResult collects the elements into
            // the list the caller receives.
            Response<AssetManagementEventlogDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementEventlogsByFilter(new Request<AssetManagementEventlogFilter> { Ticket = TicketManager.Ticket, Data = data }));
            return response.ToResult();
        }

        public async Task<Result> DeleteAssetManagementEventlogs(AssetManagementEventlogFilter data)
        {
            // Takes the same filter type as the by-filter search and the severity count, so one
            // filter object can be passed to any of the three.
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementEventlogs(new Request<AssetManagementEventlogFilter> { Ticket = TicketManager.Ticket, Data = data }));
            return response.ToResult();
        }

        public async Task<Result<PagingList<AssetManagementEventlogDTO>>> GetAssetManagementEventlogsPaging(AssetManagementEventlogPagingFilter data)
        {
            // The paging list arrives as one object, so ToSingleResult is used rather than
            // ToResult. The Result therefore holds the PagingList itself instead of a list wrapped
            // in a list.
            Response<PagingList<AssetManagementEventlogDTO>> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementEventlogsPaging(new Request<AssetManagementEventlogPagingFilter> { Ticket = TicketManager.Ticket, Data = data }));
            return response.ToSingleResult();
        }

        public async Task<Result<List<AssetManagementEventlogSeverityCountObject>>> GetAssetManagementEventlogSeverityCount(AssetManagementEventlogFilter data)
        {
            // Each Response element is one severity count object, and ToResult gathers them into
            // the returned list.
            Response<AssetManagementEventlogSeverityCountObject> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementEventlogSeverityCount(new Request<AssetManagementEventlogFilter> { Ticket = TicketManager.Ticket, Data = data }));
            return response.ToResult();
        }

        public async Task<Result<List<EventlogEventIdObject>>> GetAssetManagmenetEventlogEventIds(int data)
        {
            // The int argument is passed unchanged as the request data, and the service decides
            // how to interpret it.
            Response<EventlogEventIdObject> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagmenetEventlogEventIds(new Request<int> { Ticket = TicketManager.Ticket, Data = data }));
            return response.ToResult();
        }
        public async Task<Result<List<AssetManagementEventlogDescriptionDTO>>> GetAssetManagmenetEventlogDescriptionsByFilter(AssetManagementEventlogDescriptionFilter filter)
        {
            // Description lookup and delete share AssetManagementEventlogDescriptionFilter, so one
            // filter can select descriptions for display and later for removal.
            Response<AssetManagementEventlogDescriptionDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagmenetEventlogDescriptionsByFilter(new Request<AssetManagementEventlogDescriptionFilter> { Ticket = TicketManager.Ticket, Data = filter }));
            return response.ToResult();
        }
        public async Task<Result<List<AssetManagementEventlogDescriptionDTO>>> SaveOrUpdateAssetManagmenetEventlogDescriptions(List<AssetManagementEventlogDescriptionDTO> toSave)
        {
            // The saved descriptions come back as a list through ToResult.
            // SaveAssetManagementDeviceEventLogType, further down, differs: it answers a list
            // request with a single DTO.
            Response<AssetManagementEventlogDescriptionDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateAssetManagmenetEventlogDescriptions(new Request<List<AssetManagementEventlogDescriptionDTO>> { Ticket = TicketManager.Ticket, Data = toSave }));
            return response.ToResult();
        }

        public async Task<Result> DeleteAssetManagmenetEventlogDescriptionsByFilter(AssetManagementEventlogDescriptionFilter filter)
        {
            // Only success or failure is reported; the deleted descriptions are not returned.
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagmenetEventlogDescriptionsByFilter(new Request<AssetManagementEventlogDescriptionFilter> { Ticket = TicketManager.Ticket, Data = filter }));
            return response.ToResult();
        }
        public async Task<Result<DateTime?>> GetLatestEventlogInventoryDate(AssetManagementEventlogFilter filter)
        {
            // The date type is nullable, so a successful Result may still carry null. Callers need
            // to test the value as well as the success of the Result.
            Response<DateTime?> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetLatestEventlogInventoryDate(new Request<AssetManagementEventlogFilter> { Ticket = TicketManager.Ticket, Data = filter }));
            return response.ToSingleResult();
        }

        public async Task<Result<AssetManagementDeviceEventLogTypeDTO>> SaveAssetManagementDeviceEventLogType(IList<AssetManagementDeviceEventLogTypeDTO> eventLogType)
        {
            // A list of event log types is sent, but ToSingleResult maps the Response to a Result
            // holding one DTO, whatever the size of the list passed in.
            Response<AssetManagementDeviceEventLogTypeDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementDeviceEventLogType(new Request<IList<AssetManagementDeviceEventLogTypeDTO>> { Ticket = TicketManager.Ticket, Data = eventLogType }));
            return response.ToSingleResult();
        }

        public async Task<Result> DeleteAssetManagementDeviceEventLogTypeByFilter
            (AssetManagementDeviceEventLogTypeFilter assetManagementDeviceEventLogTypeFilter)
        {
            // Like the other deletes, this returns only success or failure and not the number or
            // identity of the removed types.
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementDeviceEventLogTypeByFilter(new Request<AssetManagementDeviceEventLogTypeFilter> { Ticket = TicketManager.Ticket, Data = assetManagementDeviceEventLogTypeFilter }));
            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementDeviceEventLogTypeDTO>>> GetAssetManagementDeviceEventLogTypeByFilter(AssetManagementDeviceEventLogTypeFilter filter)
        {
            // Read counterpart of the delete above. It takes the same filter type and returns the
            // matching types as a list through ToResult.
            Response<AssetManagementDeviceEventLogTypeDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementDeviceEventLogTypeByFilter(new Request<AssetManagementDeviceEventLogTypeFilter> { Ticket = TicketManager.Ticket, Data = filter }));
            return response.ToResult();
        }
    }
}
