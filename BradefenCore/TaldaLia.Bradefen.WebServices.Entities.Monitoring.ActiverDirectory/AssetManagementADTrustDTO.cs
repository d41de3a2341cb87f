using System.Collections.Generic;
using System.Dynamic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADTrustDTO
    {
        public string Domain1 { get; set; }

        public string Domain2 { get; set; }

        public object TrustDirection { get; set; }

        public object Type { get; set; }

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
