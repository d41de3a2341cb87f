namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierOrders
{
    public class ReceiptSupplierOrderItemDTO
    {
        public decimal? BasePrice { get; set; }

        public decimal? QuantityComplete { get; set; }
    }
}
