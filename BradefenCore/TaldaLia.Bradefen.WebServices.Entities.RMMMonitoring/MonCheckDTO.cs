using System;
using System.Collections.Generic;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.LogicalDisk;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonCheckDTO
    {
        public string CheckInput { get; set; }

        public MonCheckType CheckType { get; set; }

        public DateTime? DailyExecutionTime { get; set; }

        public bool FilterErrorMessageForBlacklistedErrors { get; set; }

        public int I3D { get; set; }

        public MonCheckInterval Interval { get; set; }

        public bool IsTemplate { get; set; }

        public LogicalDiskCheckDTO LogicalDiskCheck { get; set; }

        public string Name { get; set; }

        public bool RescheduleForThisDayIfDeviceOffline { get; set; }

        public string SelfHealingInput { get; set; }

        public int? TimeoutMinutes { get; set; }

        public List<MonCheckDTO> ObjectToList()
        {
            return new List<MonCheckDTO> { this };
        }
    }
}
