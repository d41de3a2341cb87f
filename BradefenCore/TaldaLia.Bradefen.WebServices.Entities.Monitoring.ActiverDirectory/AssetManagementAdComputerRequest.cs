using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementAdComputerRequest
    {
        public AssetManagementADChildFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
