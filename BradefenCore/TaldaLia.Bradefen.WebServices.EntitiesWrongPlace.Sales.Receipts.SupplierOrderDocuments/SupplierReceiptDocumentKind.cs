namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.Receipts.SupplierOrderDocuments
{
    public enum SupplierReceiptDocumentKind
    {
        Invoice,
        Delivery,
        OrderConfirmation
    }
}
