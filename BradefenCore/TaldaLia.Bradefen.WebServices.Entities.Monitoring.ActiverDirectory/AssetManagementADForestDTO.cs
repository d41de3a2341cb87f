using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADForestDTO
    {
        public List<AssetManagementADDomainDTO> Domains { get; set; }

        public object ForestMode { get; set; }

        public string ForestName { get; set; }

        public List<AssetManagementADReplicationDTO> Replications { get; set; }

        public List<AssetManagementADSiteLinkDTO> SiteLinks { get; set; }

        public List<AssetManagementADSiteDTO> Sites { get; set; }

        public object ToExpandoObject()
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
