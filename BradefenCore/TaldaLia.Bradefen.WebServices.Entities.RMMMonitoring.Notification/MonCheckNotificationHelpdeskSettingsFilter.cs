using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationHelpdeskSettingsFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
