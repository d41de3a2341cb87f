using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    public class SupplierPdfScanConfigsDTO
    {
        public DateTime ChangedDate { get; set; }

        public DateTime CreatedDate { get; set; }

        public byte[] ExamplePdf { get; set; }

        public string FreightPdfScanConfig { get; set; }

        public string GrossSumNumberPdfScanConfig { get; set; }

        public int I3D { get; set; }

        public string InsurancePdfScanConfig { get; set; }

        public string InvoiceDatePdfScanConfig { get; set; }

        public string InvoiceNumberPdfScanConfig { get; set; }

        public string Name { get; set; }

        public string NetSumPdfScanConfig { get; set; }

        public string OwnPurchaseNumberPdfScanConfig { get; set; }

        public global::Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments.SupplierPdfScanConfigsReceiptKind ReceiptKind { get; set; }

        public int SupplierI3D { get; set; }
    }
}
