/*
 * Backs a dialog for choosing, department by department, which employees an application user picks
 * for My Day. The constructor stores its services and the user id, builds the commands and empty
 * collections, then starts Load. Load fills Departments from the connector and marks the employees
 * already saved for this user. Save sends SelectedItems and raises RequestClose with true on
 * success, while Close raises it with false. Failures are shown through the dialog manager.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.MyDay.Interfaces;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.MyDay;
using DevExpress.Mvvm;


namespace Bradefen.Controls.MyDay.EmployeeSelection
{
    public class MyDayEmployeeSelectionViewModel : ViewModelBase, IRequestCloseDialog
    {
        private readonly IMyDayConnector _connector;
        private readonly IMyDayDialogManager _dialogManager;
        private ObservableCollection<EmployeeSelectionListItem> _deparments;
        private ObservableCollection<EmployeeSelectionListItem> _selectedItems;
        /// <summary>
        /// Used both as the AppUserI3D of every saved DTO and as the key for loading the saved
        /// selection.
        /// </summary>
        private int _employeeI3D;

        public ObservableCollection<EmployeeSelectionListItem> Departments
        {
            get => _deparments;
            set => SetProperty(ref _deparments, value, () => Departments);
        }

        public ObservableCollection<EmployeeSelectionListItem> SelectedItems
        {
            get => _selectedItems;
            set => SetProperty(ref _selectedItems, value, () => SelectedItems);
        }

        public AsyncCommand SaveCommand { get; }
        public DelegateCommand CloseCommand { get; }
        public event System.EventHandler<bool> RequestClose;

        public MyDayEmployeeSelectionViewModel(IMyDayConnector connector, IMyDayDialogManager dialogManager, int employeeI3D)
        {
            _connector = connector;
            _dialogManager = dialogManager;

            // CanSave returns true unconditionally, so SaveCommand is never disabled by this view
            // model.
            SaveCommand = new AsyncCommand(Save, CanSave);
            CloseCommand = new DelegateCommand(Close);

            // These collections must exist before Load runs, because Load adds into them rather
            // than replacing them.
            Departments = new ObservableCollection<EmployeeSelectionListItem>();
            SelectedItems = new ObservableCollection<EmployeeSelectionListItem>();
            _employeeI3D = employeeI3D;

            Load();
        }

        private void Close()
        {
            RequestClose?.Invoke(this, false);
        }

        private bool CanSave()
        {
            return true;
        }

        private async Task Save()
        {
            // Each selected item becomes one DTO, so an empty SelectedItems sends an empty list.
            var response = await _connector.SaveMyDayEmployeeSelection(SelectedItems.Select(f => new MyDayEmployeeSelectionDTO
            {
                AppUserI3D = _employeeI3D,
                DepartementI3D = f.DepartementI3D,
                EmployeeI3D = f.Employee.I3D
            }).ToList(), _employeeI3D);
            if (response.Status != StatusCode.Success)
            {
                await _dialogManager.ShowMessageBox("Fehler beim Speichern", response.Message, MessageBoxButton.OK);
                return;
            }

            // Reports true only after the save call has succeeded; a failed save is shown and the
            // dialog stays open; Close reports false.
            RequestClose?.Invoke(this, true);
        }

        public async Task Load()
        {
            // Load is started by the constructor without being awaited, so a failed call or
            // lookup is shown here instead of being lost.
            try
            {
                var departments = await _connector.GetDepartments();
                if (departments.Status != StatusCode.Success)
                {
                    throw new Exception(departments.Message);
                }

                // Items are appended, so calling Load again on the same instance would add the
                // departments a second time.
                foreach (var item in departments.Result)
                {
                    Departments.Add(new EmployeeSelectionListItem(item));
                }

                var savedSelection = await _connector.GetMyDayEmployeeSelection(_employeeI3D);
                if (savedSelection.Status != StatusCode.Success)
                {
                    throw new Exception(savedSelection.Message);
                }

                // For saved rows (dept 5, emp 1), (dept 5, emp 2) and (dept 7, emp 3) there are
                // two groups. In department 5, employees 1 and 2 become selected and every other
                // employee is set unselected. Departments with no saved rows keep their initial
                // IsSelected values.
                foreach (var deparmentGroup in savedSelection.Result.GroupBy(f => f.DepartementI3D))
                {
                    // First throws if a saved department is not among the loaded ones. The catch
                    // below then shows that error, and any groups not yet processed stay unmarked.
                    var deparment = Departments.First(f => f.Department.I3D == deparmentGroup.Key);

                    foreach (var employee in deparment.Employees)
                    {
                        employee.IsSelected = deparmentGroup.Any(f => f.EmployeeI3D == employee.Employee.I3D);
                    }
                }
            }
            catch (Exception ex)
            {
                await _dialogManager.ShowMessageBox("Fehler beim Laden", ex.Message, MessageBoxButton.OK);
            }
        }
    }
}
