/*
 * Grid row for an app user with optional employee data, exposing a combined display name and a
 * checked flag.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.EmployeeArea;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.Entities
{
    public class UserGridItem : PropertyChangedBase
    {

        private AppUserDTO _user;
        private bool _isChecked;
        private EmployeeDTO _employee;

        public string DisplayName
        {
            // FullName only decides the format. If it is non-blank, the result is "FirstName
            // LastName (user name)", so first "A", last "B" and user "ab" give "A B (ab)";
            // otherwise the result is just the user name.
            get => !string.IsNullOrWhiteSpace(Employee?.FullName) ? Employee?.FirstName + " " + Employee.LastName + " (" + User.Name + ")" : User?.Name;
        }

        public UserGridItem(AppUserDTO user, EmployeeDTO employee)
        {
            User = user;
            Employee = employee;
        }

        public AppUserDTO User
        {
            get => _user;
            set
            {
                if (Equals(value, _user)) return;
                _user = value;
                NotifyOfPropertyChange(nameof(User));
                // DisplayName depends on both User and Employee, so both setters also raise its
                // change notification.
                NotifyOfPropertyChange(() => DisplayName);
            }
        }

        public EmployeeDTO Employee
        {
            get => _employee;
            set
            {
                if (Equals(value, _employee)) return;
                    _employee = value;
                NotifyOfPropertyChange(nameof(Employee));
                NotifyOfPropertyChange(() => DisplayName);
            }
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (value == _isChecked) return;
                _isChecked = value;
                NotifyOfPropertyChange(() => IsChecked);
            }
        }
    }
}
