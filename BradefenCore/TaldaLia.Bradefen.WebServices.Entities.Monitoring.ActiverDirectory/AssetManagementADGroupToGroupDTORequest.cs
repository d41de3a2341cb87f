using Bradefen.Data.WebServices.Monitoring.Inventories;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADGroupToGroupDTORequest
    {
        public ADGroupToGroupFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
