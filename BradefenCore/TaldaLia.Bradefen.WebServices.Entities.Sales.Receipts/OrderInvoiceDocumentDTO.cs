namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    public class OrderInvoiceDocumentDTO
    {
        public byte[] FileData { get; set; }

        public string FileName { get; set; }

        public global::Bradefen.Interfaces.Administration.Documents.DocumentFlags Flags { get; set; }

        public int I3D { get; set; }

        public int OrderI3D { get; set; }
    }
}
