using System.Collections.Generic;
using System.Dynamic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADDomainDTO
    {
        public List<AssetManagementADDomainControllerDTO> DomainControllers { get; set; }

        public ADDomainMode DomainMode { get; set; }

        public string Name { get; set; }

        public string NetBiosName { get; set; }

        public List<AssetManagementADTrustDTO> Trusts { get; set; }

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
