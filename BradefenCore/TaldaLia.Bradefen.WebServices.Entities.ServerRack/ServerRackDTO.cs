using System.Collections.Generic;
using Bradefen.Interfaces.ServerRack;

namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackDTO
    {
        public int CustomerI3D { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public byte[] RackImage { get; set; }

        public byte[] RackRearImage { get; set; }

        public ServerRackTypes Type { get; set; }

        public List<ServerRackDTO> ObjectToList()
        {
            return new List<ServerRackDTO> { this };
        }
    }
}
