using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class FilteredWindowsUpdateRequest
    {
        public bool Automatic { get; set; }

        public List<string> CategoryNames { get; set; }

        public List<string> CustomerNames { get; set; }

        public List<string> CustomerSiteNames { get; set; }

        public List<string> DeviceClasses { get; set; }

        public List<int> DeviceI3Ds { get; set; }

        public List<string> DeviceNames { get; set; }

        public bool Ignore { get; set; }

        public List<WindowsUpdateInstallState> InstallStates { get; set; }

        public bool Manual { get; set; }

        public int Offset { get; set; }

        public int PageSize { get; set; }

        public bool UpdatesWithInactivePolicy { get; set; }

        public bool UpdatesWithoutPolicy { get; set; }
    }
}
