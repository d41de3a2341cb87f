using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonCheckDTO
    {
        public string CheckInput { get; set; }

        public object CheckType { get; set; }

        public DateTime? DailyExecutionTime { get; set; }

        public bool FilterErrorMessageForBlacklistedErrors { get; set; }

        public int I3D { get; set; }

        public object Interval { get; set; }

        public bool IsTemplate { get; set; }

        public object LogicalDiskCheck { get; set; }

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
