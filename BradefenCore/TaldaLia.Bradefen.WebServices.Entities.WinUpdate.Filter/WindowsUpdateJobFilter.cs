using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateJobFilter
    {
        public int DeviceI3D { get; set; }

        public List<long> I3Ds { get; set; }

        public string UpdateGUID { get; set; }
    }
}
