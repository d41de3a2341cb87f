using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    public class EDIReceiptHeadDTO
    {
        public int BradefenOrderNumber { get; set; }

        public DateTime CreatedDate { get; set; }

        public int I3D { get; set; }

        public decimal SupplierBrutto { get; set; }

        public decimal SupplierNetto { get; set; }

        public DateTime? SupplierReceiptDate { get; set; }

        public string SupplierReceiptNumber { get; set; }
    }
}
