using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackDeviceImageDTO
    {
        public int? DeviceI3d { get; set; }

        public int I3D { get; set; }

        public byte[] Image { get; set; }

        public byte[] ImageRear { get; set; }

        public int SlotHeight { get; set; }

        public int? SnmpI3d { get; set; }

        public List<ServerRackDeviceImageDTO> ObjectToList()
        {
            return new List<ServerRackDeviceImageDTO> { this };
        }
    }
}
