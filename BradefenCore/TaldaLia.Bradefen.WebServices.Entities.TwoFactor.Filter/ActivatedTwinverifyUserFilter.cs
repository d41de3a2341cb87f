using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.TwoFactor.Filter
{
    public class ActivatedTwinverifyUserFilter
    {
        public List<long> I3Ds { get; set; }
    }
}
