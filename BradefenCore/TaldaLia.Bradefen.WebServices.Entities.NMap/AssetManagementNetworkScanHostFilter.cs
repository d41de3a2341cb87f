using System;
using System.Collections.Generic;
using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public class AssetManagementNetworkScanHostFilter
    {
        public List<int> CustomerI3DList { get; set; }

        public List<Guid> DeviceGuidList { get; set; }

        public List<int> DeviceIdList { get; set; }

        public BradefenObjectKindNumeric DeviceType { get; set; }

        public List<string> IpAdressList { get; set; }
    }
}
