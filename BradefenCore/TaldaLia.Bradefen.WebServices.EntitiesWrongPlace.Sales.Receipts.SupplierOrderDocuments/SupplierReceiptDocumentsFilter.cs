namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.Receipts.SupplierOrderDocuments
{
    public class SupplierReceiptDocumentsFilter
    {
    }
}
