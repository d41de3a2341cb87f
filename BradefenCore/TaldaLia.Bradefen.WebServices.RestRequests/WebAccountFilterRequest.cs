using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class WebAccountFilterRequest
    {
        public List<int> I3Ds { get; set; }

        public string Ticket { get; set; }
    }
}
