using Bradefen.Data.WebServices.BusinessPartner.SupplierBooking;
using DevExpress.Mvvm;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    /// <summary>
    /// One item of an open supplier booking.
    /// </summary>
    public class OpenBookingItemViewModel : BindableBase
    {
        public SupplierBookingPreviewItemDTO DTO { get; }

        public OpenBookingItemViewModel(SupplierBookingPreviewItemDTO dto)
        {
            DTO = dto;
        }
    }
}
