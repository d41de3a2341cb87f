using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DataProtectionPrivacy
{
    public class HandlingInstructionsFilter
    {
        public List<int> CustomerI3Ds { get; set; }

        public List<int> I3Ds { get; set; }

        public int PersonId { get; set; }
    }
}
