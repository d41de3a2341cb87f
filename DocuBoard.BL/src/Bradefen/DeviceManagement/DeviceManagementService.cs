/*
 * Runs device-management operations on the Bradefen web service through the shared connection
 * singleton and turns each response into a Result. One method forwards the caller's request
 * unchanged; the other builds its own request holding only the current ticket.
 */
using TaldaLia.Bradefen.WebServices.RestRequests.DeviceManagement;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.DeviceManagement;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Threading.Tasks;
using System;

namespace DocuBoard.BL.Bradefen.DeviceManagement;

public class DeviceManagementService : IDeviceManagementService
{
    /// <summary>
    /// No ticket is set here, so the caller's request must already hold all the fields the service
    /// needs.
    /// </summary>
    public async Task<Result> MoveDevicesToDifferentCustomer(MoveDevicesToDifferentCustomerRequest request)
    {
        var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.MoveDevicesToDifferentCustomer(request));
        return result.ToResult();
    }

    public async Task<Result> SyncBrimeVanDevicesToBradefen()
    {
        // The ticket is read from TicketManager at the moment of the call, so the sync runs under
        // whichever session is current then.
        var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SyncBrimeVanDevicesToBradefen(new()
        {
            Ticket = TicketManager.Ticket
        }));
        return result.ToResult();
    }
}
