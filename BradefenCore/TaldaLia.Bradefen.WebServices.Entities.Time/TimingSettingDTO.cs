using System;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.Time;

namespace TaldaLia.Bradefen.WebServices.Entities.Time
{
    public class TimingSettingDTO
    {
        public ChecklistRecurrenceDaySeedOption? DaySeedOption { get; set; }

        public DateTime? EndTime { get; set; }

        public bool? Friday { get; set; }

        public int I3D { get; set; }

        public TimingSettingsIntervalKinds? Interval { get; set; }

        public bool? Monday { get; set; }

        public bool? Repeat { get; set; }

        public bool? Saturday { get; set; }

        public RecurrenceDayOption? SelectedDayOption { get; set; }

        public DateTime? StartTime { get; set; }

        public bool? Sunday { get; set; }

        public bool? Thursday { get; set; }

        public bool? Tuesday { get; set; }

        public bool? Wednesday { get; set; }
    }
}
