using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackTreeManufacturerDTO
    {
        public int CategoryI3D { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public List<ServerRackTreeManufacturerDTO> ObjectToList()
        {
            return new List<ServerRackTreeManufacturerDTO> { this };
        }
    }
}
