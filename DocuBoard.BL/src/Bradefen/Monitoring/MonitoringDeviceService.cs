/*
 * Exposes three remote calls for monitoring devices: updating a device's asset-management service
 * work state, and reading and saving monitoring settings. Each sends a ticket-stamped Request
 * through the shared Bradefen web service instance; ToResult turns the update's response into a
 * plain Result, while ToSingleResult gives the settings calls one MonSettingDTO.
 */
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Base;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Asset;
using TaldaLia.Bradefen.WebServices.RestRequests.Monitoring;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen.Monitoring
{
    public class MonitoringDeviceService : IMonitoringDeviceService
    {
        public async Task<Result> UpdateAssetManagementDeviceServiceWorkState(
            UpdateAssetManagementDeviceServiceWorkStateRequest request)
        {
           // global:: is required because, inside namespace DocuBoard.BL.Bradefen.Monitoring, a
           // bare Bradefen would resolve to DocuBoard.BL.Bradefen, and this file has no using for
           // Bradefen.Host.Messages.
           return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                 .CallAsync(api => api.UpdateAssetManagementDeviceServiceWorkState(new global::Bradefen.Host.Messages.Request
               {
                   Ticket = TicketManager.Ticket
               }.SetReqObject(request))))
                .ToResult();
        }
        public async Task<Result<MonSettingDTO>> GetMonSettings()
        {
            // No payload is attached, so the request carries only the ticket.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(api => api.GetMonSetting(new global::Bradefen.Host.Messages.Request
                {
                    Ticket = TicketManager.Ticket
                }));
            return response.ToSingleResult();
        }
        public async Task<Result<MonSettingDTO>> SaveOrUpdateMonSettings(MonSettingDTO setting)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(api => api.SaveOrUpdateMonSettings(new global::Bradefen.Host.Messages.Request
                {
                    Ticket = TicketManager.Ticket
                }.SetReqObject(setting)));
            return response.ToSingleResult();
        }
    }
}
