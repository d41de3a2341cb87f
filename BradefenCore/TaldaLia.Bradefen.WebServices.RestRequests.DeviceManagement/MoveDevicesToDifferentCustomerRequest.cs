using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.RestRequests.DeviceManagement
{
    public class MoveDevicesToDifferentCustomerRequest
    {
        public List<int> DeviceI3Ds { get; set; }

        public bool IgnoreWarning { get; set; }

        public int NewCustomerI3D { get; set; }

        public int? NewCustomerSiteI3D { get; set; }
    }
}
