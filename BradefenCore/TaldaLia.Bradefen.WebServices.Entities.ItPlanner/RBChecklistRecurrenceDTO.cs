using System;
using Bradefen.Interfaces.ChecklistArea;

namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class RBChecklistRecurrenceDTO
    {
        public int BufferInMinutes { get; set; }

        public ChecklistRecurrenceCycleOption CycleOption { get; set; }

        public ChecklistRecurrenceDailyOption? DailyOption { get; set; }

        public int? DailySeed { get; set; }

        public int? DefaultChecklistI3D { get; set; }

        public int? EndAfterAmountCreatedChecklists { get; set; }

        public ChecklistRecurrenceEndDateOption EndDateOption { get; set; }

        public DateTime? EndDateTime { get; set; }

        public bool Friday { get; set; }

        public int I3D { get; set; }

        public bool Monday { get; set; }

        public int? MonthlyDayFromMonth { get; set; }

        public ChecklistRecurrenceDayOption? MonthlyDayOption { get; set; }

        public ChecklistRecurrenceDaySeedOption? MonthlyDaySeedOption { get; set; }

        public ChecklistRecurrenceMonthlyOption? MonthlyOption { get; set; }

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

        public ChecklistRecurrenceDayOption? YearlyDayOption { get; set; }

        public ChecklistRecurrenceDaySeedOption? YearlyDaySeedOption { get; set; }

        public Month? YearlyMonth { get; set; }

        public ChecklistRecurrenceYearlyOption? YearlyOption { get; set; }

        public int? YearlySeed { get; set; }
    }
}
