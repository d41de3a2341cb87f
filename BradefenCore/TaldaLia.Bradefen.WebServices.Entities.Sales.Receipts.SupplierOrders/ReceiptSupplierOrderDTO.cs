namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierOrders
{
    public class ReceiptSupplierOrderDTO
    {
        public global::System.Collections.Generic.List<ReceiptSupplierOrderItemDTO> Items { get; set; }
    }
}
