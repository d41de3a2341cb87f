using System;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup.UserProfile
{
    public class ScheduleConfig
    {
        public object DaysSelect { get; set; }

        public int FrequencyType { get; set; }

        public TimeSpan FromTime { get; set; }

        public object RandomDelaySecs { get; set; }

        public object SecondsPast { get; set; }
    }
}
