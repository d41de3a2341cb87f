using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackItemDTO
    {
        public int DeviceI3D { get; set; }

        public BradefenObjectKindNumeric DeviceKind { get; set; }

        public int I3D { get; set; }

        public byte[] Image { get; set; }

        public byte[] ImageRear { get; set; }

        public string Name { get; set; }

        public int PositionX { get; set; }

        public int PositionY { get; set; }

        public int ServerRackI3D { get; set; }

        public int SlotHeight { get; set; }
    }
}
