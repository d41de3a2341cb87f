namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    /// <summary>
    /// A bill number of a supplier order's invoice and the document directory of that invoice.
    /// </summary>
    public class OrderInvoiceBillNumberDTO
    {
        public string BillNumber { get; set; }

        public int DocDirI3D { get; set; }
    }
}
