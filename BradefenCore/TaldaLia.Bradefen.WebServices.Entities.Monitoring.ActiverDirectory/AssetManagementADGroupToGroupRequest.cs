using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADGroupToGroupRequest
    {
        public IList<int> Assignments { get; set; }

        public string Ticket { get; set; }
    }
}
