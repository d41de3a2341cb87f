using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdateDeviceInformationFilter
    {
        public List<string> UpdateIDs { get; set; }
    }
}
