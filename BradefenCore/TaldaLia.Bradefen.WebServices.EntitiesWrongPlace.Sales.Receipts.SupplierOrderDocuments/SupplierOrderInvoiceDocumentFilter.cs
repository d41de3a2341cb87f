namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.Receipts.SupplierOrderDocuments
{
    public class SupplierOrderInvoiceDocumentFilter
    {
        public object OrderI3Ds { get; set; }
    }
}
