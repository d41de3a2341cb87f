using System;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdateTimedTimePlanSettingDTO
    {
        public bool Friday { get; set; }

        public int I3D { get; set; }

        public bool Monday { get; set; }

        public MonthlyTimePlanSettings? MonthlyTimePlanSettings { get; set; }

        public bool PatchOnSameDay { get; set; }

        public DateTime PatchTime { get; set; }

        public bool Saturday { get; set; }

        public bool Sunday { get; set; }

        public bool Thursday { get; set; }

        public TimePlanSettings TimePlanSettings { get; set; }

        public bool Tuesday { get; set; }

        public bool Wednesday { get; set; }

        public int WindowsUpdateTimePlanSettingsI3D { get; set; }
    }
}
