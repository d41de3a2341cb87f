using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.Entities.Logos
{
    public class LogoDTO
    {
        public byte[] Data { get; set; }

        public int I3D { get; set; }

        public bool IsDefault { get; set; }

        public int ObjectI3D { get; set; }

        public BradefenObjectKindNumeric ObjectKind { get; set; }
    }
}
