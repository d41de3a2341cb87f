using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class ZenvirixMobilePhonePushNotificationTokensFilter
    {
        public List<int> UserI3Ds { get; set; }
    }
}
