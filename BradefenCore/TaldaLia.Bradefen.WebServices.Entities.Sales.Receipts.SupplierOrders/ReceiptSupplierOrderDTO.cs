namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierOrders
{
    public class ReceiptSupplierOrderDTO : global::TaldaLia.Bradefen.WebServices.Entities.EDI.ReceiptBaseDTO
    {
        public global::System.Collections.Generic.List<ReceiptSupplierOrderItemDTO> Items { get; set; }
    }
}
