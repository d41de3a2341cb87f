using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.Receipts.SupplierOrderDocuments
{
    public class SupplierOrderInvoiceDocumentFilter
    {
        public List<int> OrderI3Ds { get; set; }
    }
}
