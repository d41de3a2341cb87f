using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public class RefreshOTCActivationDateRequestDTO
    {
        public List<string> OTCs { get; set; }
    }
}
