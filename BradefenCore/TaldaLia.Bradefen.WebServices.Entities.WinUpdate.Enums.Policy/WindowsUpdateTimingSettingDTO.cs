using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public class WindowsUpdateTimingSettingDTO
    {
        public int I3D { get; set; }

        public InstallationSetting InstallationSettings { get; set; }

        public int PolicyI3D { get; set; }

        public WindowsUpdateTimedTimePlanSettingDTO TimedTimePlanSetting { get; set; }
    }
}
