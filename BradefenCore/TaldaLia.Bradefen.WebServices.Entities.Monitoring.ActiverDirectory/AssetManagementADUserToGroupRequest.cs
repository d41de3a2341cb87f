using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADUserToGroupRequest
    {
        public IList<int> Assignments { get; set; }

        public string Ticket { get; set; }
    }
}
