using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using Bradefen.Data.WebServices.Monitoring.Helper;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementAdOrganizationalUnitInboundDTO
    {
        public AssetManagementADOrganizationalUnitFilter AssetManagementAdOrganizationalUnitFilter { get; set; }

        public string Ticket { get; set; }
    }
}
