using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts
{
    public class SupplierReceiptDocumentDTO
    {
        public string Caption { get; set; }

        public List<SupplierReceiptDocumentToSupplierBookingDTO> DocumentsToSupplierBookings { get; set; }

        public byte[] FileData { get; set; }

        public SupplierReceiptDocumentFileType FileType { get; set; }

        public int I3D { get; set; }

        public bool IsPrinted { get; set; }

        public int? SupplierI3D { get; set; }
    }
}
