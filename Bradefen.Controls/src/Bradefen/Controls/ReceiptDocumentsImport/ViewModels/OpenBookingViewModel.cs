using System.Collections.ObjectModel;
using System.Linq;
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
        public ObservableCollection<OpenBookingItemViewModel> Items { get; }

        public OpenBookingViewModel(SupplierBookingPreviewDTO dto)
        {
            DTO = dto;
            Items = new ObservableCollection<OpenBookingItemViewModel>((dto.Items ?? Enumerable.Empty<SupplierBookingPreviewItemDTO>()).Select(f => new OpenBookingItemViewModel(f)));
        }
    }
}
