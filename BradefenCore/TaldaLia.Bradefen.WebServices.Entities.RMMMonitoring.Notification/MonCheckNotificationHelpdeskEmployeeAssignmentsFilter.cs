using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationHelpdeskEmployeeAssignmentsFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
