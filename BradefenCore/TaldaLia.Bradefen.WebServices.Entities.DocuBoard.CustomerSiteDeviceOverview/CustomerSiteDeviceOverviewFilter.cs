using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview
{
    public class CustomerSiteDeviceOverviewFilter
    {
        public int CustomerI3D { get; set; }

        public int CustomerSiteI3D { get; set; }

        public List<int> DeviceI3Ds { get; set; }

        public bool HideOfflineDevices { get; set; }
    }
}
