using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementAdVolumeRequest
    {
        public AssetManagementADChildFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
