using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementAdOrganizationalUnitInboundDTO
    {
        public AssetManagementADOrganizationalUnitFilter AssetManagementAdOrganizationalUnitFilter { get; set; }

        public string Ticket { get; set; }
    }
}
