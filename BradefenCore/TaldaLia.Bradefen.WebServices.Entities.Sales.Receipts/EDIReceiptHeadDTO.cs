using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    public class EDIReceiptHeadDTO
    {
        public int BradefenOrderNumber { get; set; }

        public DateTime CreatedDate { get; set; }

        public int I3D { get; set; }

        public object SupplierBrutto { get; set; }

        public decimal SupplierNetto { get; set; }

        public DateTime SupplierReceiptDate { get; set; }

        public int SupplierReceiptNumber { get; set; }
    }
}
