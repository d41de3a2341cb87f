using System;
using System.Collections.Generic;
using Bradefen.Interfaces.MyDay;

namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class SaveMyDayWorkItemBatchRequest
    {
        public string Caption { get; set; }

        public TimeSpan DailyBreakTime { get; set; }

        public DateTime DailyEndTime { get; set; }

        public DateTime DailyStartTime { get; set; }

        public List<DateTime> Dates { get; set; }

        public int EmployeeI3D { get; set; }

        public MyDayWorkItemType Type { get; set; }
    }
}
