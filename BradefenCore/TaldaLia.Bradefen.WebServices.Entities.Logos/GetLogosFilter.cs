using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.Entities.Logos
{
    public class GetLogosFilter
    {
        public int ObjectI3D { get; set; }

        public BradefenObjectKindNumeric ObjectKind { get; set; }

        public bool OnlyDefault { get; set; }
    }
}
