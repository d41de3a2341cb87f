namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierOrders
{
    public class ReceiptSupplierOrderDTO
    {
        public object Items { get; set; }
    }
}
