using System;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup.UserProfile
{
    public class ScheduleConfig
    {
        public DaysOfWeekConfig DaysSelect { get; set; }

        public int FrequencyType { get; set; }

        public HourSchedConfig FromTime { get; set; }

        public int RandomDelaySecs { get; set; }

        public int SecondsPast { get; set; }

        public int Offset { get; set; }
    }
}
