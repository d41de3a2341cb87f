using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class GetAccountAddressesFilter
    {
        public List<int> AccountI3Ds { get; set; }

        public bool IsDefault { get; set; }
    }
}
