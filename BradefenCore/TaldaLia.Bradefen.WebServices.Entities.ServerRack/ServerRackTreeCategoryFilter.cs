using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackTreeCategoryFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
