/*
 * View model for a dialog that shows supplier booking previews and employee previews and tracks
 * which bookings the user selected. The view binds to the three collections and to two commands;
 * the commands do no work themselves but raise AcceptDialog or CancelDialog so the owner can read
 * SelectedOrders and close the dialog. Accept is available only while at least one order is
 * selected.
 */
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.BusinessPartner.SupplierBooking;
using DevExpress.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Bradefen.Controls.ReceiptDocumentsImport.Dialogs
{
    public class AddOrdersToDocumentDialogViewModel : BindableBase
    {
        private ObservableCollection<SupplierBookingPreviewDTO> _orders;
        private ObservableCollection<SupplierBookingPreviewDTO> _selectedOrders;
        private ObservableCollection<EmployeePreviewDTO> _employees;
        public event EventHandler CancelDialog;
        public event EventHandler AcceptDialog;
        public ObservableCollection<SupplierBookingPreviewDTO> Orders
        {
            get => _orders;
            // SetProperty raises PropertyChanged only when the new reference differs from the
            // stored one.
            set => SetProperty(ref _orders, value, nameof(Orders));
        }

        public ObservableCollection<SupplierBookingPreviewDTO> SelectedOrders
        {
            get => _selectedOrders;
            set => SetProperty(ref _selectedOrders, value, nameof(SelectedOrders));
        }

        public ObservableCollection<EmployeePreviewDTO> Employees
        {
            get => _employees;
            set => SetProperty(ref _employees, value, nameof(Employees));
        }

        public ICommand AcceptCommand { get; }
        public ICommand CancelCommand { get; }
        public AddOrdersToDocumentDialogViewModel()
        {
            // Collections start empty rather than null so bindings and the Accept condition can
            // read them at once.
            Orders = new ObservableCollection<SupplierBookingPreviewDTO>();
            SelectedOrders = new ObservableCollection<SupplierBookingPreviewDTO>();
            Employees = new ObservableCollection<EmployeePreviewDTO>();
            // The condition reads SelectedOrders each time it is evaluated, so a replaced
            // collection is seen too; an empty selection disables Accept.
            AcceptCommand = new DelegateCommand(Accept, () => SelectedOrders.Any());
            CancelCommand = new DelegateCommand(Cancel);
        }

        private void Cancel()
        {
            // With no subscriber, the null-conditional call does nothing.
            CancelDialog?.Invoke(this, EventArgs.Empty);
        }

        private void Accept()
        {
            AcceptDialog?.Invoke(this, EventArgs.Empty);
        }
    }
}
