using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class MyDayFinalizedDaysFilter
    {
        public List<int> EmployeeI3Ds { get; set; }

        public DateTime EndDate { get; set; }

        public DateTime StartDate { get; set; }
    }
}
