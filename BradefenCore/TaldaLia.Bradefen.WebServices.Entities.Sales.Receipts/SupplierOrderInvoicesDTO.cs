namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    public class SupplierOrderInvoicesDTO
    {
        public global::System.Collections.Generic.List<OrderInvoiceBillNumberDTO> OrderInvoiceBillNumbers { get; set; }

        public global::System.Collections.Generic.List<OrderInvoiceDocumentDTO> OrderInvoiceDocuments { get; set; }

        public int OrderNumber { get; set; }

        public int SupplierI3D { get; set; }
    }
}
