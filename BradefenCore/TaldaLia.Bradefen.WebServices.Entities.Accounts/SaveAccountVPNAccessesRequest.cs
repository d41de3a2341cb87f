using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class SaveAccountVPNAccessesRequest
    {
        public int AccountI3D { get; set; }

        public List<AccountVPNAccessDTO> VPNAccesses { get; set; }
    }
}
