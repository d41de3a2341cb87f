using System;
using Bradefen.Interfaces.MyDay;

namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class MyDayWorkItemDTO
    {
        public int UniqueId { get; set; }

        public int I3D { get; set; }

        public MyDayWorkItemType Type { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public TimeSpan? BreakTime { get; set; }

        public string Caption { get; set; }

        public string DescriptionRTF { get; set; }

        public int? ConnectedHelpdeskI3D { get; set; }

        public global::Bradefen.Data.WebServices.Sales.Support.HelpdeskTimerDTO ConnectedHelpdeskTimer { get; set; }
    }
}
