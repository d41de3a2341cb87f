using Bradefen.Interfaces;

namespace TaldaLia.Bradefen.WebServices.Entities.EDI
{
    public class EDIReceiptFilter
    {
        public bool Ignored { get; set; }

        public BradefenObjectKindNumeric ObjectKind { get; set; }

        public bool Opened { get; set; }

        public int OrderNumber { get; set; }

        public bool Processed { get; set; }

        public int ReceiptI3D { get; set; }
    }
}
