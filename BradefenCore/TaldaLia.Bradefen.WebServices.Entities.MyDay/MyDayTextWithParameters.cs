using System;
using System.Collections.Generic;
using Bradefen.Data.WebServices.Administration.Employees;

namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class MyDayTextWithParameters
    {
        public string Text { get; set; }

        public DateTime Date { get; set; }

        public EmployeePreviewDTO Employee { get; set; }

        public EmployeePreviewDTO LoggedInUser { get; set; }

        public decimal WorkTime { get; set; }

        public decimal ExpectedWorkTime { get; set; }

        public List<MyDayWorkItemDTO> WorkItems { get; set; }
    }
}
