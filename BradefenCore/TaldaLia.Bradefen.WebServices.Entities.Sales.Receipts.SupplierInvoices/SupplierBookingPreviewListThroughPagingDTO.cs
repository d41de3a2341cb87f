namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierInvoices
{
    public class SupplierBookingPreviewListThroughPagingDTO
    {
        public int Count { get; set; }

        public object Result { get; set; }
    }
}
