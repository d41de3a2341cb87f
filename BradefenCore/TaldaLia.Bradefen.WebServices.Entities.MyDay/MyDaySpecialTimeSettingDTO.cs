using System;

namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class MyDaySpecialTimeSettingDTO
    {
        public TimeSpan BreakDuration { get; set; }

        public global::System.Collections.Generic.List<MyDaySpecialTimeSettingEmployeeDTO> Employees { get; set; }

        public TimeSpan WorkTimeEnd { get; set; }

        public TimeSpan WorkTimeStart { get; set; }
    }
}
