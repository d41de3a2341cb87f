namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierInvoices
{
    public class SupplierBookingPreviewListThroughPagingDTO
    {
        public int Count { get; set; }

        public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.BusinessPartner.SupplierBooking.SupplierBookingPreviewDTO> Result { get; set; }
    }
}
