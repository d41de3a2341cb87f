using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using Bradefen.Interfaces.RMMMonitoring.Notification;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Monitoring
{
    /// <summary>
    /// Contract for the MonCheckNotification service.
    /// </summary>
    public interface IMonCheckNotificationService
    {
        #region MonCheckNotification

        /// <summary>
        /// Gets the check notifications.
        /// </summary>
        Task<Result<List<MonCheckNotificationDTO>>> GetMonCheckNotifications(MonCheckNotificationFilter filter);
        #endregion MonCheckNotification
    }
}
