using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.Monitoring
{
    public class MonCheckNotificationService : IMonCheckNotificationService
    {
        /// <summary>
        /// The filter goes into the request constructor and the ticket is set afterwards. The
        /// global:: prefix keeps Bradefen from resolving to DocuBoard.BL.Bradefen inside this
        /// namespace.
        /// </summary>
        public async Task<Result<List<MonCheckNotificationDTO>>> GetMonCheckNotifications(global::Bradefen.Interfaces.RMMMonitoring.Notification.MonCheckNotificationFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonCheckNotifications(new GetMonCheckNitificationRequest(filter) { Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }
    }
}
