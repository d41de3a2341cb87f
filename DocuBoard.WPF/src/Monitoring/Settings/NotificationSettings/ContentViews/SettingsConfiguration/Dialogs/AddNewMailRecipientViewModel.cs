/*
 * Dialog view model for adding a mail recipient, either by picking an existing employee or by
 * typing a first name, last name and mail address. Initialize adds the given employees sorted by
 * FullName. Apply is enabled when an employee is selected or when all three text fields hold
 * non-blank text. It closes with true without copying anything, so the caller reads
 * SelectedEmployee or the text properties itself. Cancel closes with false.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.Employees;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Dialogs
{
    public class AddNewMailRecipientViewModel : Screen
    {
        #region fields

        private ObservableCollection<EmployeePreviewDTO> _employees;
        private EmployeePreviewDTO _selectedEmployee;
        private string _firstName;
        private string _lastName;
        private string _mailAdress;

        #endregion fields

        #region properties

        public ObservableCollection<EmployeePreviewDTO> Employees
        {
            get => _employees;
            set => Set(ref _employees, value);
        }

        public EmployeePreviewDTO SelectedEmployee
        {
            get => _selectedEmployee;
            set => Set(ref _selectedEmployee, value);
        }

        public string MailAdress
        {
            get => _mailAdress;
            set => Set(ref _mailAdress, value);
        }

        public string LastName
        {
            get => _lastName;
            set => Set(ref _lastName, value);
        }

        public string FirstName
        {
            get => _firstName;
            set => Set(ref _firstName, value);
        }

        #endregion properties

        #region commands

        public ICommand ApplySettingsCommand { get; private set; }
        public ICommand CancelSettingsCommand { get; private set; }

        #endregion commands

        #region constructor

        public AddNewMailRecipientViewModel()
        {
            DisplayName = LocalizedStrings.AddNewMailRecipientViewModel_AddNewMailRecipientViewModel_EmpfängerHinzufügen;

            Employees = new ObservableCollection<EmployeePreviewDTO>();
            InitiaCommands();
        }

        #endregion constructor

        #region methods

        private void InitiaCommands()
        {
            ApplySettingsCommand = new DelegateCommand(ApplySettings, CanApply);
            CancelSettingsCommand = new DelegateCommand(CancelSettings);
        }

        /// <summary>
        /// Appends to Employees, so calling it twice lists each employee twice. A null list makes
        /// OrderBy throw ArgumentNullException.
        /// </summary>
        public void Initialize(List<EmployeePreviewDTO> employees)
        {
            Employees.AddRange(employees.OrderBy(x => x.FullName));
        }

        /// <summary>
        /// Example: with no employee selected, FirstName and MailAdress filled and LastName only
        /// spaces, the result is false, since whitespace counts as empty. Selecting any employee
        /// makes it true whatever the fields hold. The address is checked only for being non-blank,
        /// not for its format.
        /// </summary>
        public bool CanApply()
        {
            return SelectedEmployee != null || (!string.IsNullOrWhiteSpace(FirstName) && !string.IsNullOrWhiteSpace(LastName) && !string.IsNullOrWhiteSpace(MailAdress));
        }

        /// <summary>
        /// When both an employee and the text fields are filled, this method does not decide which
        /// one applies. It only closes the dialog.
        /// </summary>
        public void ApplySettings()
        {
            TryCloseAsync(true);
        }

        public void CancelSettings()
        {
            TryCloseAsync(false);
        }

        #endregion methods
    }
}
