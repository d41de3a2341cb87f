/*
 * Lets the user move all customers of one employee to another and then asks the dialog host to
 * close. OldEmployee is set from outside and also builds the display name in SelectedEmployeeName;
 * NewEmployee is the target and gates TransferCustomerCommand through CanTransferCustomer.
 * TransferCustomer asks for confirmation, calls the connector with both employees' I3D values,
 * reports completion and raises RequestClose.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Controls.EmployeeManagement.SupportLevelManagement;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.Loading;
using Bradefen.Data.WebServices.Administration;
using TaldaLia.Bradefen.Shared.Middleware.Comparer;
using DevExpress.Mvvm;

namespace Bradefen.Controls.EmployeeManagement.TransferCustomer
{
    public class TransferCustomerViewModel : BindableBase, IViewModelWithLoading, IRequestCloseDialog
    {
        private ObservableCollection<EmployeeViewModel> _employees;
        private EmployeeViewModel _oldEmployee;
        private EmployeeViewModel _newEmployee;
        private ObservableCollection<SupportLevelViewModel> _supportLevels;
        private string _selectedEmployeeName;
        private IEmployeeManagementConnector _employeeManagementConnector;
        private IEmployeeManagementDialogs _employeeManagementDialogs;
        /// <summary>
        /// Raised only at the end of TransferCustomer, with false as its argument.
        /// </summary>
        public event EventHandler<bool> RequestClose;

        public string SelectedEmployeeName            
        {
            get => _selectedEmployeeName;
            set => SetProperty(ref _selectedEmployeeName, value);
        }
        public EmployeeViewModel OldEmployee
        {
            get => _oldEmployee;
            set
            {
                SetProperty(ref _oldEmployee, value);
                // The display name is built from the new value right after it is stored, in the
                // form first name, last name, then the short sign in brackets; the confirmation
                // text uses the same format for both employees.
                SelectedEmployeeName = $"{OldEmployee.FirstName} {OldEmployee.LastName} ({OldEmployee.ShortSign})";
            }
        }
        public EmployeeViewModel NewEmployee
        {
            get => _newEmployee;
            set
            {
                SetProperty(ref _newEmployee, value);
                CanTransferCustomer();
            }
        }
        public ObservableCollection<EmployeeViewModel> Employees
        {
            get => _employees;
            set => SetProperty(ref _employees, value);
        }
        public ObservableCollection<SupportLevelViewModel> SupportLevels
        {
            get => _supportLevels;
            set => SetProperty(ref _supportLevels, value);
        }

        public ICommand TransferCustomerCommand { get; }

        public TransferCustomerViewModel(IEmployeeManagementConnector employeeManagementConnector, IEmployeeManagementDialogs employeeManagementDialogs)
        {
            _employeeManagementConnector = employeeManagementConnector;
            _employeeManagementDialogs = employeeManagementDialogs;
            // The command asks CanTransferCustomer whether it may run, so it stays disabled until
            // NewEmployee has a value.
            TransferCustomerCommand = new AsyncCommand(TransferCustomer, CanTransferCustomer);
            
        }

        /// <summary>
        /// Only checks that a target is chosen; picking the same employee as OldEmployee still
        /// returns true.
        /// </summary>
        public bool CanTransferCustomer()
        {
            if (NewEmployee == null)
            {
                return false;
            }

            return true;
        }
        public async Task TransferCustomer()
        {
            if (NewEmployee == null)
            {
                if (_employeeManagementDialogs.ShowMessageBox("Kein Mitarbeiter augewählt", "Bitte, auswählen Sie ein Mitarbeiter.", MessageBoxButton.OK) == 0)
                {
                    return;
                }
            }

            string oldEmployeeName = $"{OldEmployee.FirstName} {OldEmployee.LastName} ({OldEmployee.ShortSign})";
            string newEmployeeName = $"{NewEmployee.FirstName} {NewEmployee.LastName} ({NewEmployee.ShortSign})";

            // Nothing reaches the server until the user answers this question.
            if (_employeeManagementDialogs.ShowMessageBox("Kunden wirklich übertragen?", $"Sollen alle Kunden von {oldEmployeeName} zu {newEmployeeName} übertragen werden?", MessageBoxButton.YesNo) == 1)
            {
                return;
            }

            // The two ids go to the connector in old-then-new order; the info message and the
            // close request follow as soon as the awaited call finishes.
            await _employeeManagementConnector.TransferCustomer(OldEmployee.EmployeeDTO.I3D, NewEmployee.EmployeeDTO.I3D);
            _employeeManagementDialogs.ShowMessageBox("Info", "Alle Kunden übertragen.", MessageBoxButton.OK);
            RequestClose?.Invoke(this, false);
        }

        /// <summary>
        /// Kept in BindableBase's expression-based property storage, so changes raise notifications
        /// while the member is reachable only through the interface.
        /// </summary>
        bool IViewModelWithLoading.IsLoading
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).IsLoading);
            set => SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value);
        }

        string IViewModelWithLoading.LoadingMessage
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage);
            set => SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value);
        }
    }

}
