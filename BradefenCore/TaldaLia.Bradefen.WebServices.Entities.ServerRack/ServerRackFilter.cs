using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackFilter
    {
        public object CustomerI3Ds { get; set; }

        public List<int> I3Ds { get; set; }

        public bool LoadImage { get; set; }
    }
}
