using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    public class SupplierPdfScanConfigsDTO
    {
        public DateTime ChangedDate { get; set; }

        public DateTime CreatedDate { get; set; }

        public object ExamplePdf { get; set; }

        public object FreightPdfScanConfig { get; set; }

        public object GrossSumNumberPdfScanConfig { get; set; }

        public int I3D { get; set; }

        public object InsurancePdfScanConfig { get; set; }

        public object InvoiceDatePdfScanConfig { get; set; }

        public object InvoiceNumberPdfScanConfig { get; set; }

        public string Name { get; set; }

        public object NetSumPdfScanConfig { get; set; }

        public object OwnPurchaseNumberPdfScanConfig { get; set; }

        public object ReceiptKind { get; set; }

        public int? SupplierI3D { get; set; }
    }
}
