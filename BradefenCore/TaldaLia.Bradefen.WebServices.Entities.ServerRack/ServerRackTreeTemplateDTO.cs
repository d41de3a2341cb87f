using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackTreeTemplateDTO
    {
        public int I3D { get; set; }

        public object Image { get; set; }

        public object ImageRear { get; set; }

        public int ManufacturerI3D { get; set; }

        public string Name { get; set; }

        public int UsedSlots { get; set; }

        public List<ServerRackTreeTemplateDTO> ObjectToList()
        {
            return new List<ServerRackTreeTemplateDTO> { this };
        }
    }
}
