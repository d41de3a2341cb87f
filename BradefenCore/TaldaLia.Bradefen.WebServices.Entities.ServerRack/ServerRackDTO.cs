using System.Collections.Generic;
using Bradefen.Interfaces.BL;

namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackDTO
    {
        public int CustomerI3D { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public Result<byte[]> RackImage { get; set; }

        public Result<byte[]> RackRearImage { get; set; }

        public object Type { get; set; }

        public List<ServerRackDTO> ObjectToList()
        {
            return new List<ServerRackDTO> { this };
        }
    }
}
