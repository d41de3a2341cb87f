/*
 * Serves the device-monitoring and remote-connection controls with asset searches, check results,
 * device lookups, customer sites and commands. Every request goes through the process-wide
 * web-service client reached via ConnectionGenericRestfulService.Instance. The lambda passed to
 * CallAsync names the remote operation and captures the method's arguments. Methods that return
 * one DTO convert the reply with ToSingleBradefenResult. Methods that return a list or a bare
 * Result use ToBradefenResult. The class holds no state of its own, so any instance behaves the
 * same.
 */
using TaldaLia.Bradefen.WebServices.Entities.DirectNow;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.SupRemo;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.BL.Bradefen;
using Zenvirix.DevExpressControls.Controls.DirectNow.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;

namespace DocuBoard.WPF.Implementations.DirectNow
{
    /// <summary>
    /// Thin adapter from the controls' connector interface to the shared web-service client; each
    /// method makes one remote call and converts the reply with ToBradefenResult.
    /// </summary>
    public class DirectNowService : IDirectNowConnectorService
    {
        /// <summary>
        /// searchValue is sent unchanged. Nothing here trims it or rejects an empty value, so an
        /// empty string is sent as a normal request.
        /// </summary>
        public async Task<Result<List<DirectNowSearchResultPreviewDTO>>> DirectNowSearchAllAssets(string searchValue)
        {

            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DirectNowSearchAllAssets(searchValue));

            return result.ToBradefenResult();

        }

        /// <summary>
        /// deviceI3D is forwarded as given, without a range check. The server's list of checks for
        /// that device comes back wrapped in a Result.
        /// </summary>
        public async Task<Result<List<DirectNowChecksForDeviceDTO>>> DirectNowGetCheckResultsForGivenDevice(int deviceI3D)
        {
            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
            .CallAsync(x => x.DirectNowGetCheckResultsForGivenDevice(deviceI3D));

            return result.ToBradefenResult();
        }

        /// <summary>
        /// One device is expected, so the reply goes through ToSingleBradefenResult rather than the
        /// list converter used by the search methods.
        /// </summary>
        public async Task<Result<AssetManagementDeviceDTO>> GetAssetManagementDeviceByI3d(int i3d)
        {
            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
            .CallAsync(x => x.GetAssetManagementDeviceByI3d(i3d));

            return result.ToSingleBradefenResult();
        }

        /// <summary>
        /// The overview response is a single DTO that carries the filtered devices, so it is also
        /// converted with ToSingleBradefenResult.
        /// </summary>
        public async Task<Result<AssetManagementDevicesOverviewResponseDTO>> GetAssetManagementDevicesOverviewsByFilter(AssetManagementDevicesOverviewFilterDTO filter)
        {
            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
            .CallAsync(x => x.GetAssetManagementDevicesOverviewsByFilter(filter));

            return result.ToSingleBradefenResult();
        }

        /// <summary>
        /// The filter object is captured by the lambda and sent as is. Any restriction to active
        /// devices is left to the server and the filter.
        /// </summary>
        public async Task<Result<List<AssetManagementDeviceDTO>>> GetAllActiveAssetManagementDevicesFromCustomer(AssetManagementDeviceShortFilter filter)
        {
            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
            .CallAsync(x => x.GetAllActiveAssetManagementDevicesFromCustomer(filter));

            return result.ToBradefenResult();
        }

        /// <summary>
        /// This is the only method here that reshapes its argument before the call.
        /// </summary>
        public async Task<Result<List<CustomerSiteDTO>>> GetCustomerSites(CustomerSiteFilter filter)
        {
            // ToRequest runs here, outside the lambda, so the filter is converted once before the
            // remote call begins.
            var request = filter.ToRequest();

            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
            .CallAsync(x => x.GetCustomerSites(request));

            return result.ToBradefenResult();
        }

        public async Task<Result<List<MonCheckDeviceResultDTO>>> GetMonCheckDeviceResults(MonCheckDeviceResultFilter filter)
        {
            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
            .CallAsync(x => x.GetMonCheckDeviceResults(filter));

            return result.ToBradefenResult();
        }

        public async Task<Result<List<MonCheckDTO>>> GetMonChecksByFilter(MonCheckFilter filter)
        {
            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
            .CallAsync(x => x.GetMonChecksByFilter(filter));

            return result.ToBradefenResult();
        }

        /// <summary>
        /// ToBradefenResult produces the non-generic Result here, as the return type requires,
        /// because a command reports only success or failure.
        /// </summary>
        public async Task<Result> SendNewDirectNowCommand(DirectNowCommandDTO command)
        {
            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
            .CallAsync(x => x.SendNewDirectNowCommand(command));

            return result.ToBradefenResult();
        }

        /// <summary>
        /// deviceGuid travels as a plain string. No GUID format check happens before the remote
        /// call.
        /// </summary>
        public async Task<Result> CreateNewDirectNowConnection(string deviceGuid)
        {
            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
            .CallAsync(x => x.CreateNewDirectNowConnection(deviceGuid));

            return result.ToBradefenResult();
        }
    }
}
