using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackTreeTemplateDTO
    {
        public int I3D { get; set; }

        public byte[] Image { get; set; }

        public byte[] ImageRear { get; set; }

        public int ManufacturerI3D { get; set; }

        public string Name { get; set; }

        public int UsedSlots { get; set; }

        public List<ServerRackTreeTemplateDTO> ObjectToList()
        {
            return new List<ServerRackTreeTemplateDTO> { this };
        }
    }
}
