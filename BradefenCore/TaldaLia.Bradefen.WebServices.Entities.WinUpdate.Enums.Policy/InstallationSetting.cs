using System;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public class InstallationSetting
    {
        public static object Direct { get; set; }

        public static InstallationSetting Immediately { get; set; }

        public static InstallationSetting Instant { get; set; }

        public static DateTime Time { get; set; }

        public static InstallationSetting Timed { get; set; }
    }
}
