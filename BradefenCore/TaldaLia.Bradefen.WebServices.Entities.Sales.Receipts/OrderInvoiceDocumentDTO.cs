namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    public class OrderInvoiceDocumentDTO
    {
        public object FileData { get; set; }

        public string FileName { get; set; }

        public object Flags { get; set; }

        public int I3D { get; set; }

        public int OrderI3D { get; set; }
    }
}
