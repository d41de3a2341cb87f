using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.CustomerAssets.Contracts
{
    public class ContractFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
