using System;

namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class MyDaySettingsDTO
    {
        public TimeSpan BreakDuration { get; set; }

        public object DayNotFinalizedNotificationsTextParameters { get; set; }

        public object DayNotFinalizedTeamLeaderNotificationsTextParameters { get; set; }

        public object DaySummaryTextParameters { get; set; }

        public global::System.Collections.Generic.List<MyDaySpecialTimeSettingDTO> SpecialTimeSettings { get; set; }

        public TimeSpan WorkTimeEnd { get; set; }

        public TimeSpan WorkTimeStart { get; set; }
    }
}
