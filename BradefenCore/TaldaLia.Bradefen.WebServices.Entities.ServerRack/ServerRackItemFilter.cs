using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackItemFilter
    {
        public List<int> ServerRackI3Ds { get; set; }
    }
}
