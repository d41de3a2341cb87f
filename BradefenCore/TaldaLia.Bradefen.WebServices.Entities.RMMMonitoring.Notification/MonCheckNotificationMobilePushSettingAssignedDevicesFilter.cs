using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationMobilePushSettingAssignedDevicesFilter
    {
        public List<int> MobilePushSettingI3Ds { get; set; }
    }
}
