using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADDomainDTO
    {
        public List<AssetManagementADDomainControllerDTO> DomainControllers { get; set; }

        public ADDomainMode DomainMode { get; set; }

        public string Name { get; set; }

        public string NetBiosName { get; set; }

        public List<AssetManagementADTrustDTO> Trusts { get; set; }

        public object ToExpandoObject()
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
