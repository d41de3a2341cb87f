using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdateHistoryFilter
    {
        public List<int> DeviceI3Ds { get; set; }

        public DateTime FromDate { get; set; }

        public bool IsHidden { get; set; }

        public bool IsInstalled { get; set; }

        public DateTime ToDate { get; set; }

        public List<string> UpdateGUIDs { get; set; }
    }
}
