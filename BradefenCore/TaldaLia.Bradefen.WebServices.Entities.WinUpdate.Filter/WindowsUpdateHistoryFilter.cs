using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateHistoryFilter
    {
        public List<int> DeviceI3Ds { get; set; }

        public DateTime FromDateTime { get; set; }

        public bool IsHidden { get; set; }

        public bool IsSuccess { get; set; }

        public DateTime ToDateTime { get; set; }
    }
}
