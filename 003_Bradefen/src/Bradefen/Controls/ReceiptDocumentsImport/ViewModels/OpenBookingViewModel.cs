using System.Collections.ObjectModel;
using Bradefen.Data.WebServices.BusinessPartner.SupplierBooking;
using DevExpress.Mvvm;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    /// <summary>
    /// One open supplier booking with its good inwards.
    /// </summary>
    public class OpenBookingViewModel : BindableBase
    {
        public SupplierBookingPreviewDTO DTO { get; }
        public ObservableCollection<GoodInwardsViewModel> GoodInwards { get; } = new ObservableCollection<GoodInwardsViewModel>();

        public OpenBookingViewModel(SupplierBookingPreviewDTO dto)
        {
            DTO = dto;
        }
    }
}
