using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationSettingsCustomerAssignmentsFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
