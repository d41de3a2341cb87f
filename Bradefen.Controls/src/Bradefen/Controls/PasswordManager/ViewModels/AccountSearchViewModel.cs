/*
 * View model for one account search hit. It exposes the account and, on command, loads the
 * employees holding password-manager rights for the account's customer. The command sends the
 * customer number to the connector and resolves each rights entry to an employee from the caller's
 * Employees list. It ORs the flags of entries that belong to the same employee and drops entries
 * with no matching employee. It then replaces AuthorizedEmployees with a new collection sorted by
 * full name.
 */
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Interfaces.PasswordManager;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager;
using TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Core;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    public class AccountSearchViewModel : BindableBase
    {
        #region Private Fields

        readonly IPasswordManagerConnector _passwordManagerConnector;
        /// <summary>
        /// Supplied by the caller and used only to turn rights entries into employees by I3D.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<EmployeeDTO> _employees;
        private System.Collections.ObjectModel.ObservableCollection<AuthorizedEmployeeViewModel> _authorizedEmployees;
        private AccountSearchItemDTO _account;

        #endregion Private Fields

        #region Public Constructors

        public AccountSearchViewModel(IPasswordManagerConnector passwordManagerConnector, System.Collections.ObjectModel.ObservableCollection<EmployeeDTO> employees, AccountSearchItemDTO account)
        {
            _passwordManagerConnector = passwordManagerConnector;
            Employees = employees;
            Account = account;
            // Created here so the command can Clear it even on its first run.
            AuthorizedEmployees = new System.Collections.ObjectModel.ObservableCollection<AuthorizedEmployeeViewModel>();
            ShowAuthorizedEmployeesCommand = new AsyncCommand(ShowAuthorizedEmployeesAsync);
        }

        #endregion Public Constructors

        /// <summary>
        /// Runs through ShowAuthorizedEmployeesCommand. Account must be set, because it is
        /// dereferenced without a null check.
        /// </summary>
        private async Task ShowAuthorizedEmployeesAsync()
        {
            const string errorTitle = "Fehler beim Laden der Berechtigten";

            var request = new GetPasswordManagerCustomersEmployeesRightsRequest
            {
                CustomerI3Ds = new System.Collections.Generic.List<int>()
            };

            // A missing customer number becomes 0 through GetValueOrDefault, so a request is still
            // sent.
            request.CustomerI3Ds.Add(Account.CustomerNumber.GetValueOrDefault());

            var response = await _passwordManagerConnector.GetPasswordManagerCustomersEmployeesRights(request);

            // On any status other than Ok, the message is shown and the current list stays as it
            // was.
            if (response.Status != Host.Messages.StatusCode.Ok)
            {
                DXMessageBox.Show(response.Message, errorTitle);

                return;
            }

            // The existing collection is emptied before merging, so repeated runs do not pile up
            // entries.
            AuthorizedEmployees.Clear();

            // An employee can appear under several customer entries or several times in one entry,
            // hence the merge below.
            foreach (var customerEmployeesRightsDTO in response.Result)
            {
                foreach (var employeeRights in customerEmployeesRightsDTO.EmployeesRights)
                {
                    // Employee is null when the rights entry's EmployeeI3D is not in Employees.
                    var authorizedEmployee = new AuthorizedEmployeeViewModel
                    {
                        Employee = Employees.FirstOrDefault(employee => employee.I3D == employeeRights.EmployeeI3D),
                        GuidelineRightSealBreak = employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.SealBreak),
                        GuidelineRightSealingAllowed = employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.SealingAllowed),
                        GuidelineRightAccessDataEditable = employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.AccessDataEditable),
                        GuidelineRightAccessDataVisible = employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.AccessDataVisible),
                        GuidelineRightAccessDataDeletable = employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.AccessDataDeletable),
                        GuidelineRightVPNAccessesEditable = employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.VPNAccessesEditable)
                    };

                    // Entries are matched by employee I3D. Two null employees compare equal here,
                    // so all unknown entries merge into one entry.
                    var existingAuthorizedEmployee = AuthorizedEmployees.FirstOrDefault(authorizedEmployeeViewModel => authorizedEmployeeViewModel.Employee?.I3D == authorizedEmployee.Employee?.I3D);

                    if (existingAuthorizedEmployee != null)
                    {
                        // Flags are ORed, so rights only accumulate. Example: SealBreak from one
                        // entry and AccessDataVisible from another leave both true on the single
                        // merged entry.
                        existingAuthorizedEmployee.GuidelineRightSealBreak |= authorizedEmployee.GuidelineRightSealBreak;
                        existingAuthorizedEmployee.GuidelineRightSealingAllowed |= authorizedEmployee.GuidelineRightSealingAllowed;
                        existingAuthorizedEmployee.GuidelineRightAccessDataEditable |= authorizedEmployee.GuidelineRightAccessDataEditable;
                        existingAuthorizedEmployee.GuidelineRightAccessDataVisible |= authorizedEmployee.GuidelineRightAccessDataVisible;
                        existingAuthorizedEmployee.GuidelineRightAccessDataDeletable |= authorizedEmployee.GuidelineRightAccessDataDeletable;
                        existingAuthorizedEmployee.GuidelineRightVPNAccessesEditable |= authorizedEmployee.GuidelineRightVPNAccessesEditable;
                    }
                    else
                    {
                        AuthorizedEmployees.Add(authorizedEmployee);
                    }
                }
            }

            // The unknown-employee entry is dropped and the rest is sorted into a new collection.
            // The setter raises the change notification, so bindings switch to the new instance,
            // and handlers attached to the old instance no longer see later changes.
            AuthorizedEmployees = AuthorizedEmployees.Where(authorizedEmployeeViewModel => authorizedEmployeeViewModel.Employee != null)
                                                   .OrderBy(authorizedEmployeeViewModel => authorizedEmployeeViewModel.Employee?.FullName)
                                                   .ToObservableCollection();
        }

        #region Public Properties

        public AsyncCommand ShowAuthorizedEmployeesCommand { get; }
        public System.Collections.ObjectModel.ObservableCollection<EmployeeDTO> Employees
        {
            get
            {
                return _employees;
            }
            set
            {
                // SetProperty raises the notification only when the reference changes.
                SetProperty(ref _employees, value, nameof(Employees));
            }
        }
        public System.Collections.ObjectModel.ObservableCollection<AuthorizedEmployeeViewModel> AuthorizedEmployees
        {
            get
            {
                return _authorizedEmployees;
            }

            set
            {
                SetProperty(ref _authorizedEmployees, value, nameof(AuthorizedEmployees));
            }
        }

        public AccountSearchItemDTO Account
        {
            get
            {
                return _account;
            }

            set
            {
                SetProperty(ref _account, value, nameof(Account));
            }
        }

        /// <summary>
        /// Computed on each read and null when Account is null. Setting Account raises a
        /// notification only for Account itself.
        /// </summary>
        public int? CustomerNumber => Account?.CustomerNumber;

        public string AccountName => Account?.AccountName;

        #endregion Public Properties
    }
}
