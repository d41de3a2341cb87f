using System;
using Bradefen.Interfaces.ChecklistArea;

namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class RBChecklistRecurrenceDTO
    {
        public int BufferInMinutes { get; set; }

        public object CycleOption { get; set; }

        public object DailyOption { get; set; }

        public int? DailySeed { get; set; }

        public int? DefaultChecklistI3D { get; set; }

        public int? EndAfterAmountCreatedChecklists { get; set; }

        public object EndDateOption { get; set; }

        public DateTime? EndDateTime { get; set; }

        public bool Friday { get; set; }

        public int I3D { get; set; }

        public bool Monday { get; set; }

        public int? MonthlyDayFromMonth { get; set; }

        public object MonthlyDayOption { get; set; }

        public ChecklistRecurrenceDaySeedOption? MonthlyDaySeedOption { get; set; }

        public object MonthlyOption { get; set; }

        public int? MonthlySeed { get; set; }

        public bool Saturday { get; set; }

        public DateTime StartDateTime { get; set; }

        public int Status { get; set; }

        public bool Sunday { get; set; }

        public bool Thursday { get; set; }

        public bool Tuesday { get; set; }

        public bool Wednesday { get; set; }

        public int? WeeklySeed { get; set; }

        public int? YearlyDayFromMonth { get; set; }

        public object YearlyDayOption { get; set; }

        public ChecklistRecurrenceDaySeedOption? YearlyDaySeedOption { get; set; }

        public object YearlyMonth { get; set; }

        public object YearlyOption { get; set; }

        public int? YearlySeed { get; set; }
    }
}
