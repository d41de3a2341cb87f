using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.MonActivityFeed
{
    public class MonActivityFeedNotificationSettingCustomerAssignmentFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
