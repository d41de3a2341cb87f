using System.Collections.Generic;
using System.Dynamic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADForestDTO
    {
        public List<AssetManagementADDomainDTO> Domains { get; set; }

        public ADForestMode ForestMode { get; set; }

        public string ForestName { get; set; }

        public List<AssetManagementADReplicationDTO> Replications { get; set; }

        public List<AssetManagementADSiteLinkDTO> SiteLinks { get; set; }

        public List<AssetManagementADSiteDTO> Sites { get; set; }

        public ExpandoObject ToExpandoObject()
        {
            IDictionary<string, object> expando = new ExpandoObject();
            foreach (var property in GetType().GetProperties())
            {
                expando[property.Name] = property.GetValue(this);
            }

            return (ExpandoObject)expando;
        }
    }
}
