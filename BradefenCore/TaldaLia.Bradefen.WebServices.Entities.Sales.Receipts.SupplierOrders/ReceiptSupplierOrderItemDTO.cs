namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierOrders
{
    public class ReceiptSupplierOrderItemDTO
    {
        public int BasePrice { get; set; }

        public int QuantityComplete { get; set; }
    }
}
