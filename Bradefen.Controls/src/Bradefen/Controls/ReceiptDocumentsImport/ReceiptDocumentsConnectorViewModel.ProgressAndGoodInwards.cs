using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Data.WebServices.BusinessPartner.SupplierBooking;
using Bradefen.Controls.Loading;
using Bradefen.Controls.ReceiptDocumentsImport.ViewModels;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierOrders;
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
        /// Creates the calculation of the chosen good inwards for the selected document; an error
        /// result is shown and gives false.
        /// </summary>
        private async Task<bool> SaveGoodsInwards(List<GoodInwardsViewModel> goodInwards)
        {
            if (!goodInwards.Any())
            {
                return true;
            }

            Result result = await _receiptDocumentsConnector.SaveGoodsInwardsAsync(SelectedReceiptDocument.DocumentI3D, goodInwards.Select(f => f.I3D).ToList());
            if (result.IsError)
            {
                _receiptDocumentsConnector.ShowMessageBox("Kalkulationserstellung", result.Message, MessageBoxButton.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the supplier orders the selected order confirmation is assigned to.
        /// </summary>
        private async Task LoadOrders()
        {
            var orders = new ObservableCollection<SupplierOrderViewModel>();
            foreach (int orderI3D in new[] { SelectedReceiptDocument.OrderI3D }.Concat(SelectedReceiptDocument.AdditionalOrderI3Ds).Where(f => f != 0).Distinct())
            {
                var result = await _receiptDocumentsConnector.GetReceiptByI3DAsync(orderI3D, BradefenObjectKindNumeric.ReceivingOrders);
                if (result.Data is ReceiptSupplierOrderDTO order)
                {
                    orders.Add(new SupplierOrderViewModel(order));
                }
            }

            Orders = orders;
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
