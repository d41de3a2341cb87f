using System;
using Bradefen.Interfaces.ScheduledTask;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask
{
    public class StoredScheduledTaskPreviewDTO
    {
        public int CustomerI3D { get; set; }

        public TimeSpan? DailyEndTime { get; set; }

        public int DailyFrequencyHours { get; set; }

        public TimeSpan DailyStartTime { get; set; }

        public DateTime? EndDate { get; set; }

        public string ExecutingDeviceHostName { get; set; }

        public int I3D { get; set; }

        public DateTime? LastTimeSuccessfullyExecuted { get; set; }

        public string Name { get; set; }

        public DateTime StartDate { get; set; }

        public ScheduledTaskFrequency TaskFrequency { get; set; }

        public ScheduledTaskIntervall TaskIntervall { get; set; }

        public ScheduledTaskType TaskType { get; set; }

        public ScheduledTaskWeekday Weekdays { get; set; }

        public int WeeklyFrequency { get; set; }
    }
}
