using System;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.DocuBoard.Device;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdateTimedSettingsDTO
    {
        public bool Friday { get; set; }

        public bool Monday { get; set; }

        public bool Saturday { get; set; }

        public RecurrenceDayOption? SelectedDayOption { get; set; }

        public ChecklistRecurrenceDaySeedOption? SelectedDaySeedOptions { get; set; }

        public UpdateInstallationTimePlanEnum SelectedTimePlan { get; set; }

        public bool Sunday { get; set; }

        public bool Thursday { get; set; }

        public DateTime TimedInstallationStartTime { get; set; }

        public bool Tuesday { get; set; }

        public bool? UseAllDayToPatch { get; set; }

        public bool Wednesday { get; set; }
    }
}
