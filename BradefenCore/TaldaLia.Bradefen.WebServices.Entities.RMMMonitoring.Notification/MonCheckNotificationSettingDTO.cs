using System.Collections.Generic;
using Bradefen.Interfaces.Monitoring.Notifications;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationSettingDTO
    {
        public int I3D { get; set; }

        public bool IsDefault { get; set; }

        public string Name { get; set; }

        public NotificationType NotificationType { get; set; }

        public List<MonCheckNotificationSettingDTO> ObjectToList()
        {
            return new List<MonCheckNotificationSettingDTO> { this };
        }
    }
}
