using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackTreeCategoryDTO
    {
        public int I3D { get; set; }

        public string Name { get; set; }

        public List<ServerRackTreeCategoryDTO> ObjectToList()
        {
            return new List<ServerRackTreeCategoryDTO> { this };
        }
    }
}
