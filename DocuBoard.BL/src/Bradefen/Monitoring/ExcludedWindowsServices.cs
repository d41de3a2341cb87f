/*
 * Reads, saves and deletes the list of excluded Windows services through the Bradefen web service.
 * Each of the three methods builds one request and attaches the current TicketManager.Ticket. It
 * sends the request through the shared ConnectionGenericRestfulService instance with CallAsync and
 * turns the response into a Result with ToResult. The class holds no state between calls.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.Monitoring
{
    public class ExcludedWindowsServices : IExcludedWindowsServices
    {
        public async Task<Result<List<AssetManagementExcludedWindowsServiceDTO>>> GetExcludedWindowsServices()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetExcludedWindowsServices(new GetExcludedWindowsServiceRequest() { Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }

        public async Task<Result> SaveExcludedWindowsServices(List<AssetManagementExcludedWindowsServiceDTO> toSave)
        {
            // The whole list goes in one request as ServiceList, and nothing is checked or
            // filtered here, so an empty or null list reaches the service unchanged.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveExcludedWindowsService(new SaveExcludedWindowsServiceRequest() { ServiceList = toSave, Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }

        public async Task<Result> DeleteExcludedWindowsService(int windowsServiceI3D)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteExcludedWindowsService(new DeleteExcludedWindowsServiceRequest() { WindowsServiceId = windowsServiceI3D, Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }
    }
}
