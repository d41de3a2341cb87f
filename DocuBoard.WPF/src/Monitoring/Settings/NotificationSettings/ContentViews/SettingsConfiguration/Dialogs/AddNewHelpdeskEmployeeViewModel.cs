/*
 * Dialog view model for choosing one or more employees. The caller fills it through Initialize
 * with the full list, sorted by FullName, and any preselected entries. SelectedEmployeesObjects
 * holds the current choice as plain objects. Apply is enabled only while that list is non-empty;
 * it copies the EmployeePreviewDTO items into EmployeesSelection and closes with true. Cancel
 * closes with false and leaves EmployeesSelection empty, so callers should read it only after a
 * true result.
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
    public class AddNewHelpdeskEmployeeViewModel : Screen
    {
        #region fields

        private ObservableCollection<EmployeePreviewDTO> _employees;
        /// <summary>
        /// Holds plain objects. ApplySettings keeps only the EmployeePreviewDTO entries, so items
        /// of any other type are dropped silently.
        /// </summary>
        private List<object> _selectedEmployeesObjects;
        private List<EmployeePreviewDTO> _employeesSelection;

        #endregion fields

        #region properties

        public ObservableCollection<EmployeePreviewDTO> Employees
        {
            get => _employees;
            set => Set(ref _employees, value);
        }

        public List<object> SelectedEmployeesObjects
        {
            get => _selectedEmployeesObjects;
            set => Set(ref _selectedEmployeesObjects, value);
        }

        public List<EmployeePreviewDTO> EmployeesSelection
        {
            get => _employeesSelection;
            set => Set(ref _employeesSelection, value);
        }

        #endregion properties

        #region commands

        public ICommand ApplySettingsCommand { get; private set; }
        public ICommand CancelSettingsCommand { get; private set; }

        #endregion commands

        #region constructor

        public AddNewHelpdeskEmployeeViewModel()
        {
            DisplayName = LocalizedStrings.AddNewHelpdeskEmployeeViewModel_AddNewHelpdeskEmployeeViewModel_BearbeiterHinzufügen;
            Employees = new ObservableCollection<EmployeePreviewDTO>();
            SelectedEmployeesObjects = new List<object>();
            EmployeesSelection = new List<EmployeePreviewDTO>();

            InitiateCommands();
        }

        #endregion constructor

        #region methods

        private void InitiateCommands()
        {
            ApplySettingsCommand = new DelegateCommand(ApplySettings, CanApply);
            CancelSettingsCommand = new DelegateCommand(CancelSettings);
        }

        /// <summary>
        /// Appends to the collections made in the constructor instead of replacing them, so a
        /// second call adds duplicates. A null employees list makes OrderBy throw
        /// ArgumentNullException, while a null selectedEmployees just preselects nothing.
        /// </summary>
        public void Initialize(List<EmployeePreviewDTO> employees, List<EmployeePreviewDTO> selectedEmployees = null)
        {
            Employees.AddRange(employees.OrderBy(x => x.FullName));

            if (selectedEmployees != null)
                SelectedEmployeesObjects.AddRange(selectedEmployees);
        }

        /// <summary>
        /// Serves as the can-execute check of ApplySettingsCommand, so Apply is disabled while
        /// nothing is selected.
        /// </summary>
        public bool CanApply()
        {
            return SelectedEmployeesObjects.Any();
        }

        public void ApplySettings()
        {
            // Example: a selection of two employees and one unrelated object gives an
            // EmployeesSelection of two.
            EmployeesSelection = SelectedEmployeesObjects.OfType<EmployeePreviewDTO>().ToList();

            // The task from TryCloseAsync is discarded. The true result tells the caller that
            // EmployeesSelection is ready.
            TryCloseAsync(true);
        }

        public void CancelSettings()
        {
            TryCloseAsync(false);
        }

        #endregion methods
    }
}
