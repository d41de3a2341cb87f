using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationSettingCustomerAssignmentsFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
