namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    public enum SupplierReceiptDocumentFileType
    {
        Pdf
    }
}
