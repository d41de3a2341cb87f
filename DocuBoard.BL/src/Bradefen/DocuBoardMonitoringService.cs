/*
 * Fetches the monitoring service setting that matches a filter from the remote monitoring service
 * and returns it as a single Result.
 */
using Bradefen.Data.WebServices.Monitoring.DocuBoardMonitoring;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen;

public class DocuBoardMonitoringService : IDocuBoardMonitoringService
{
    public async Task<Result<MonitoringServiceSettingResponseDTO>> GetMonitoringServiceSettingByFilter(MonitoringServiceSettingRequestDTO monitoringServiceSettingRequestDto)
    {
        // Unlike the diagram calls, the filter goes inside the generic Request's Data property
        // next to the ticket, not as a separate argument.
        Response<MonitoringServiceSettingResponseDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service => service.GetMonitoringServiceSettingByFilter(new Request<MonitoringServiceSettingRequestDTO>
        {
            Ticket = TicketManager.Ticket,
            Data = monitoringServiceSettingRequestDto
        }));
        // ToSingleResult yields one settings DTO, matching the single-item return type.
        return response.ToSingleResult();
    }
}
