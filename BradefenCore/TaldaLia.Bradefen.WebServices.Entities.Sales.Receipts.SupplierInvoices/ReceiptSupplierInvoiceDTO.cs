namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierInvoices
{
    public class ReceiptSupplierInvoiceDTO
    {
    }
}
