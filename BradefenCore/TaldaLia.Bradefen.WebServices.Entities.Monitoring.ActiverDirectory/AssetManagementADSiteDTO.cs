using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADSiteDTO
    {
        public string BridgeHeadServerName { get; set; }

        public string SiteName { get; set; }

        public List<AssetManagementADSiteSubnetDTO> Subnets { get; set; }
    }
}
