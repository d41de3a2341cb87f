using System;

namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class MyDaySettingsDTO
    {
        public TimeSpan BreakDuration { get; set; }

        public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.TextModuleArea.TextVariable> DayNotFinalizedNotificationsTextParameters { get; set; }

        public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.TextModuleArea.TextVariable> DayNotFinalizedTeamLeaderNotificationsTextParameters { get; set; }

        public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.TextModuleArea.TextVariable> DaySummaryTextParameters { get; set; }

        public global::System.Collections.Generic.List<MyDaySpecialTimeSettingDTO> SpecialTimeSettings { get; set; }

        public TimeSpan WorkTimeEnd { get; set; }

        public TimeSpan WorkTimeStart { get; set; }
    }
}
