/*
 * Adapts the monitoring and DirectNow operations of the shared web service to the Result types
 * used by the controls. Each public method wraps its single argument in a Request together with
 * the ticket from ConnectionInfo. It then passes a lambda naming the remote operation to CallAsync
 * and awaits the Response. Untyped responses go through Convert, single-value responses through
 * ConvertSingle, and list responses through the static ConvertList at the end, so callers get a
 * success value or an error message instead of a raw status code. No state is kept besides the
 * injected web service.
 */
using Bradefen.Controls.Helper;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Host.Messages;
using Zenvirix.DevExpressControls.Controls.DirectNow.Interfaces;
using BrimeVanDeviceTree.WebService;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.DirectNow;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Invoicing;
using TaldaLia.Bradefen.WebServices.Connections.Serializer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Result = Bradefen.Interfaces.BL.Result;

namespace Bradefen.Controls.BrimeVanDeviceTree.WebService
{
    public class DirectNowConnector : IDirectNowConnectorService
    {

        /// <summary>
        /// Injected client through which every call in this class is routed; it is get-only, so it
        /// cannot be replaced after construction.
        /// </summary>
        public BradefenWebService WebService { get; }

        /// <summary>
        /// The client is stored as given with no null check, so a null argument only shows up as a
        /// NullReferenceException on the first call.
        /// </summary>
        public DirectNowConnector(BradefenWebService webservice)
        {
            WebService = webservice;
        }

        public async Task<Result> CreateNewDirectNowConnection(string deviceGuid)
        {
            // The ticket is read from the static ConnectionInfo inside the lambda rather than
            // cached in this class, so later calls use whatever ticket is current at that time.
            Response response = await WebService.CallAsync(x => x.CreateNewDirectNowConnection(new Request<string>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = deviceGuid,
            }));

            // The untyped Response has no data to return, so only its outcome is mapped into a
            // non-generic Result.
            return response.Convert();
        }

        public async Task<Result<List<DirectNowSearchResultPreviewDTO>>> DirectNowSearchAllAssets(string searchValue)
        {
            Response<DirectNowSearchResultPreviewDTO> response = await WebService.CallAsync(x => x.DirectNowSearchAllAssets(new Request<string>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = searchValue,
            }));

            // Search hits come back as a list response, so the shared ConvertList maps them.
            return ConvertList(response);
        }

        public async Task<Result<List<AssetManagementDeviceDTO>>> GetAllActiveAssetManagementDevicesFromCustomer(AssetManagementDeviceShortFilter filter)
        {
            Response<AssetManagementDeviceDTO> response = await WebService.CallAsync(x => x.GetAllActiveAssetManagementDevicesFromCustomer(new Request<AssetManagementDeviceShortFilter>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = filter,
            }));

            return ConvertList(response);
        }

        public async Task<Result<AssetManagementDeviceDTO>> GetAssetManagementDeviceByI3d(int i3d)
        {
            Response<AssetManagementDeviceDTO> response = await WebService.CallAsync(x => x.GetAssetManagementDeviceByI3d(new Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = i3d,
            }));

            // A single DTO is expected here rather than a collection, so ConvertSingle is used
            // instead of ConvertList.
            return response.ConvertSingle();
        }

        public async Task<Result<AssetManagementDevicesOverviewResponseDTO>> GetAssetManagementDevicesOverviewsByFilter(AssetManagementDevicesOverviewFilterDTO filter)
        {
            Response<AssetManagementDevicesOverviewResponseDTO> response = await WebService.CallAsync(x => x.GetAssetManagementDevicesOverviewsByFilter(new Request<AssetManagementDevicesOverviewFilterDTO>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = filter,
            }));

            return response.ConvertSingle();
        }

        public async Task<Result<List<CustomerSiteDTO>>> GetCustomerSites(CustomerSiteFilter filter)
        {
            Response<CustomerSiteDTO> response = await WebService.CallAsync(x => x.GetCustomerSites(new Request<CustomerSiteFilter>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = filter,
            }));

            return ConvertList(response);
        }

        public async Task<Result<List<MonCheckDeviceResultDTO>>> GetMonCheckDeviceResults(MonCheckDeviceResultFilter filter)
        {
            // The public method name drops the ByFilter suffix, but the filter is forwarded
            // unchanged to the remote GetMonCheckDeviceResultsByFilter operation.
            Response<MonCheckDeviceResultDTO> response = await WebService.CallAsync(x => x.GetMonCheckDeviceResultsByFilter(new Request<MonCheckDeviceResultFilter>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = filter,
            }));

            return ConvertList(response);
        }

        public async Task<Result<List<MonCheckDTO>>> GetMonChecksByFilter(MonCheckFilter filter)
        {
            Response<MonCheckDTO> response = await WebService.CallAsync(x => x.GetMonChecksByFilter(new Request<MonCheckFilter>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = filter,
            }));

            return ConvertList(response);
        }

        /// <summary>
        /// The command DTO is sent as is, and only success or failure comes back to the caller.
        /// </summary>
        public async Task<Result> SendNewDirectNowCommand(DirectNowCommandDTO command)
        {
            Response response = await WebService.CallAsync(x => x.SendNewDirectNowCommand(new Request<DirectNowCommandDTO>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = command,
            }));

            return response.Convert();
        }

        public async Task<Result<List<DirectNowChecksForDeviceDTO>>> DirectNowGetCheckResultsForGivenDevice(int deviceI3D)
        {
            Response<DirectNowChecksForDeviceDTO> response = await WebService.CallAsync(x => x.DirectNowGetCheckResultsForGivenDevice(new Request<int>
            {
                Ticket = ConnectionInfo.Ticket,
                Data = deviceI3D,
            }));

            return ConvertList(response);
        }
        /// <summary>
        /// Shared mapper for list responses; it is public and static, so it needs no connector
        /// instance.
        /// </summary>
        public static Result<List<T>> ConvertList<T>(Response<T> response)
        {
            // Only StatusCode.Ok counts as success; every other status code becomes an error.
            if (response.Status == StatusCode.Ok)
            {
                // Whatever the server put in Result is handed on unchanged as the success value,
                // including an empty collection.
                return Result<List<T>>.AsSuccess(response.Result);
            }

            // The server's Message becomes the error text, and the Result payload is dropped in
            // this case.
            return Result<List<T>>.AsError(response.Message);
        }
    }
}
