using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateDeviceInformationFilter
    {
        public List<int> UpdateIDs { get; set; }
    }
}
