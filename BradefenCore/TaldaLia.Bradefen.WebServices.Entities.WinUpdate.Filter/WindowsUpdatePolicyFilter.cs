using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdatePolicyFilter
    {
        public List<int> DeviceI3Ds { get; set; }
    }
}
