using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.Receipts.SupplierOrderDocuments
{
    public class SupplierReceiptDocumentsFilter
    {
        public List<SupplierReceiptDocumentKind> ReceiptKinds { get; set; }
    }
}
