using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.BusinessPartner.SupplierBooking;
using Bradefen.Controls.Loading;
using Bradefen.Controls.ReceiptDocumentsImport.ViewModels;
using DevExpress.Mvvm;

namespace Bradefen.Controls.ReceiptDocumentsImport
{
    public partial class ReceiptDocumentsConnectorViewModel : BindableBase, IViewModelWithLoading
    {

        /// <summary>
        /// Step of the loading progress bar.
        /// </summary>
        public int ProgressBarState
        {
            get => _progressBarState;
            set => SetProperty(ref _progressBarState, value, nameof(ProgressBarState));
        }

        /// <summary>
        /// Step and text the loading progress bar shows.
        /// </summary>
        public KeyValuePair<int, string> SelectedLoadingProgressBarStatus
        {
            get => _selectedLoadingProgressBarStatus;
            set => SetProperty(ref _selectedLoadingProgressBarStatus, value, nameof(SelectedLoadingProgressBarStatus));
        }

        public bool UIEnabled
        {
            get => _uiEnabled;
            set => SetProperty(ref _uiEnabled, value, nameof(UIEnabled));
        }

        public bool HideDocumentsWithoutWE
        {
            get => _hideDocumentsWithoutWE;
            set => SetProperty(ref _hideDocumentsWithoutWE, value, nameof(HideDocumentsWithoutWE));
        }

        public event EventHandler OnPdfScanned;
        public event EventHandler OnLoadDocuments;
        public event EventHandler OnTakeMarkedPrice;
        public event EventHandler OnHideDocumentsWithoutWE;

        /// <summary>
        /// Loads the open bookings of the selected document's supplier; calculated good inwards
        /// only when they are to be shown.
        /// </summary>
        private async Task LoadGoodInwards()
        {
            if (SelectedReceiptDocument == null)
            {
                SupplierBookings = new ObservableCollection<OpenBookingViewModel>();
                return;
            }

            var result = await _receiptDocumentsConnector.GetSupplierBookingsThroughPagingAsync(new CustomerAssetFilter { CustomerI3D = SelectedReceiptDocument.GetSupplierI3D() ?? 0, OnlyOrdersWithoutCalculatedWE = !ShowCalculatedGoodInwards }, 1, int.MaxValue);
            SupplierBookings = new ObservableCollection<OpenBookingViewModel>((result.Data?.Result ?? new List<Bradefen.Data.WebServices.BusinessPartner.SupplierBooking.SupplierBookingPreviewDTO>()).Select(f => new OpenBookingViewModel(f)));
        }

        /// <summary>
        /// Numbers read with a decimal point are shown with a decimal comma.
        /// </summary>
        private static string ReplacePointAsComma(string value)
        {
            return value?.Replace(".", ",");
        }
    }
}
