using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADUserToGroupDTORequest
    {
        public ADUserToGroupFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
