using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class MyDayWorkItemsFilter
    {
        public List<int> EmployeeI3Ds { get; set; }

        public DateTime EndTime { get; set; }

        public DateTime StarTime { get; set; }
    }
}
