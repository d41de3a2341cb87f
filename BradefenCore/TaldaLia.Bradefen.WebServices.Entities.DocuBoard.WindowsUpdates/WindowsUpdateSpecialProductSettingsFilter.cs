using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates
{
    public class WindowsUpdateSpecialProductSettingsFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
