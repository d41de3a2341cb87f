/*
 * Loads one employee's password-manager rights per customer and shows them as rows of flags. When
 * ShowEmployeeRightsCommand runs, a request for this employee's I3D goes through the connector.
 * Each returned customer entry becomes one EmployeeRightViewModel whose flags are true if any of
 * its rights entries carries the matching bit. An entry with CustomerI3D 0 becomes an
 * all-customers row at the top; its flags are ORed into every row, and customer rows that then
 * grant nothing beyond it are dropped. On an error status a message box is shown and the existing
 * rows are kept.
 */
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager;
using TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Interfaces.PasswordManager;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Core;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    public class EmployeeViewModel : BindableBase
    {
        /// <summary>
        /// Supplies the rights query; only ShowEmployeeRightsAsync uses it.
        /// </summary>
        readonly IPasswordManagerConnector _passwordManagerConnector;

        EmployeeDTO _employee;
        ObservableCollection<EmployeeRightViewModel> _employeeRights;

        public AsyncCommand ShowEmployeeRightsCommand { get; }

        public EmployeeDTO Employee
        {
            get => _employee;
            set => SetProperty(ref _employee, value, nameof(Employee));
        }

        public ObservableCollection<EmployeeRightViewModel> EmployeeRights
        {
            get => _employeeRights;
            set => SetProperty(ref _employeeRights, value, nameof(EmployeeRights));
        }

        public EmployeeViewModel(IPasswordManagerConnector passwordManagerConnector, EmployeeDTO employee)
        {
            _passwordManagerConnector = passwordManagerConnector;
            Employee = employee;

            // Starts empty so the view has a collection to bind to before the command first runs.
            EmployeeRights = new ObservableCollection<EmployeeRightViewModel>();

            ShowEmployeeRightsCommand = new AsyncCommand(ShowEmployeeRightsAsync);
        }

        private async Task ShowEmployeeRightsAsync()
        {
            // The request carries a list with just this employee's I3D, so the response covers
            // only this employee.
            var getPasswordManagerCustomersEmployeesRightsRequest = new GetPasswordManagerCustomersEmployeesRightsRequest();
            getPasswordManagerCustomersEmployeesRightsRequest.EmployeeI3Ds = new System.Collections.Generic.List<int>();
            getPasswordManagerCustomersEmployeesRightsRequest.EmployeeI3Ds.Add(Employee.I3D);
            var response = await _passwordManagerConnector.GetPasswordManagerCustomersEmployeesRights(getPasswordManagerCustomersEmployeesRightsRequest);
            // On any status other than OK, the message is shown and the method returns before
            // Clear, leaving earlier rows untouched.
            if (response.Status != Host.Messages.StatusCode.OK)
            {
                DXMessageBox.Show(response.Message, "Fehler beim Laden der Berechtigten");
                return;
            }
            // Clearing first keeps repeated runs from appending duplicate rows.
            EmployeeRights.Clear();
            EmployeeRightViewModel allCustomers = null;
            foreach (var item in response.Result)
            {
                // CustomerI3D 0 marks the entry that applies to all customers. Its row is inserted
                // at index 0 and leaves CustomerNumber at 0, which the filter below relies on. If
                // several such entries arrive, each is inserted at the top and only the last one
                // stays in allCustomers.
                if (item.CustomerI3D == 0)
                {
                    allCustomers = new EmployeeRightViewModel()
                    {
                        CustomerName = "ALLE KUNDEN",
                        GuidelineRightSealBreak = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.SEAL_BREAK_ALLOWED)),
                        GuidelineRightSealingAllowed = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.SEALING_ALLOWED)),
                        GuidelineRightAccessDataEditable = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.ACCESS_DATA_EDITABLE)),
                        GuidelineRightAccessDataVisible = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.ACCESS_DATA_VISIBLE)),
                        GuidelineRightAccessDataDeletable = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.ACCESS_DATA_DELETABLE)),
                        GuidelineRightVPNAccessesEditable = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.VPN_ACCESSES_EDITABLE))
                    };
                    EmployeeRights.Insert(0, allCustomers);
                    continue;
                }
                // Any over EmployeesRights makes a flag true when at least one entry has that bit;
                // an empty list gives all flags false.
                EmployeeRights.Add(new EmployeeRightViewModel()
                {
                    CustomerNumber = item.CustomerNumber,
                    CustomerName = item.CustomerName,
                    GuidelineRightSealBreak = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.SEAL_BREAK_ALLOWED)),
                    GuidelineRightSealingAllowed = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.SEALING_ALLOWED)),
                    GuidelineRightAccessDataEditable = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.ACCESS_DATA_EDITABLE)),
                    GuidelineRightAccessDataVisible = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.ACCESS_DATA_VISIBLE)),
                    GuidelineRightAccessDataDeletable = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.ACCESS_DATA_DELETABLE)),
                    GuidelineRightVPNAccessesEditable = item.EmployeesRights.Any(employeeRights => employeeRights.GuidelineRights.HasFlag(PasswordManagerGuidelineRights.VPN_ACCESSES_EDITABLE))
                });
            }

            // Without an all-customers entry, the rows stay as returned, neither merged nor
            // filtered.
            if (allCustomers != null)
            {
                // ORs the all-customers flags into every row, including the all-customers row
                // itself, which stays unchanged. Example: all customers grant ACCESS_DATA_VISIBLE
                // and a customer row has SEAL_BREAK_ALLOWED, so that row ends with both.
                foreach(var employeeRight in EmployeeRights)
                {
                    employeeRight.GuidelineRightSealBreak = employeeRight.GuidelineRightSealBreak | allCustomers.GuidelineRightSealBreak;
                    employeeRight.GuidelineRightSealingAllowed = employeeRight.GuidelineRightSealingAllowed | allCustomers.GuidelineRightSealingAllowed;
                    employeeRight.GuidelineRightAccessDataEditable = employeeRight.GuidelineRightAccessDataEditable | allCustomers.GuidelineRightAccessDataEditable;
                    employeeRight.GuidelineRightAccessDataVisible = employeeRight.GuidelineRightAccessDataVisible | allCustomers.GuidelineRightAccessDataVisible;
                    employeeRight.GuidelineRightAccessDataDeletable = employeeRight.GuidelineRightAccessDataDeletable | allCustomers.GuidelineRightAccessDataDeletable;
                    employeeRight.GuidelineRightVPNAccessesEditable = employeeRight.GuidelineRightVPNAccessesEditable | allCustomers.GuidelineRightVPNAccessesEditable;
                }
                // After the merge, every customer row holds at least the all-customers flags, so a
                // row is kept only if it grants some flag the all-customers row lacks. Example:
                // all customers grant visible and editable; a row with visible, editable and
                // deletable stays, while a row with only visible goes. Rows with CustomerNumber 0
                // always stay. Assigning a new collection raises change notification for
                // EmployeeRights, so views must bind through the property rather than hold the old
                // instance.
                EmployeeRights = EmployeeRights.Where(employeeRightViewModel =>
                {
                    if (employeeRightViewModel.CustomerNumber != 0)
                    {
                        if ((!allCustomers.GuidelineRightSealBreak && employeeRightViewModel.GuidelineRightSealBreak))
                            return true;
                        if ((!allCustomers.GuidelineRightSealingAllowed && employeeRightViewModel.GuidelineRightSealingAllowed))
                            return true;
                        if ((!allCustomers.GuidelineRightAccessDataEditable && employeeRightViewModel.GuidelineRightAccessDataEditable))
                            return true;
                        if ((!allCustomers.GuidelineRightAccessDataVisible && employeeRightViewModel.GuidelineRightAccessDataVisible))
                            return true;
                        if ((!allCustomers.GuidelineRightAccessDataDeletable && employeeRightViewModel.GuidelineRightAccessDataDeletable))
                            return true;
                        if ((!allCustomers.GuidelineRightVPNAccessesEditable && employeeRightViewModel.GuidelineRightVPNAccessesEditable))
                            return true;
                        return false;
                    }
                    return true;
                }).ToObservableCollection();
            }
        }
    }
}
