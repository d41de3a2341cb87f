/*
 * Drives a department editing screen: it loads departments, active employees and each department's
 * member list, lets the user add or remove members and create, deactivate or reactivate
 * departments, and writes the changes back on save. Every department loaded or created lives in
 * _allDepartments, and Departments is a view filtered by Status and rebuilt from it. Deactivation
 * only marks a department and queues it in _departmentsToRemove; nothing reaches the connector
 * until SaveAsync runs. SaveAsync sends each queued and visible department and then, for active
 * ones, its full member list. The constructor starts LoadAsync, so the lists fill in after
 * construction returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.BusinessLogic.Administration.Employees;
using Bradefen.BusinessLogic.Warehousing;
using Bradefen.Controls.EmployeeManagement;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Controls.Loading;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using DevExpress.Xpf.DataProcessing;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Employees;
using TaldaLia.Bradefen.WebServices.Entities.Warehousing;
using Bradefen.Data.WebServices;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.Sales.Support;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace Bradefen.Controls.DepartmentManagement
{
    public class DepartmentsManagementViewModel : BindableBase, IViewModelWithLoading
    {
        #region Services
        private readonly IEmployeeManagementConnector _employeeManagementConnector;
        private readonly IEmployeeManagementDialogs _employeeManagementDialogs;
        #endregion

        #region Fields
        /// <summary>
        /// Departments deactivated since the last save. SaveAsync sends them before the visible
        /// list, so their Status 0 change is stored even though they are no longer shown.
        /// </summary>
        private readonly IList<DepartmentViewModel> _departmentsToRemove;
        /// <summary>
        /// Stored assignments of employees missing from AllEmployees (not active). They are not
        /// shown, but SaveAsync sends them with their department's list, so they stay stored.
        /// </summary>
        private readonly IList<EmployeeDepartmentAssignmentDTO> _hiddenAssignments;
        private ObservableCollection<DepartmentViewModel> _departments;
        private DepartmentViewModel _selectedDepartment;
        private ObservableCollection<EmployeeViewModel> _allEmployees;
        private ObservableCollection<EmployeeViewModel> _selectedAllEmployees;
        private bool _showDeactivatedDepartments;
        #endregion

        #region Properties
        public ObservableCollection<DepartmentViewModel> Departments
        {
            get { return _departments; }
            set { SetProperty(ref _departments, value, nameof(Departments)); }
        }
        public DepartmentViewModel SelectedDepartment
        {
            get { return _selectedDepartment; }
            set { SetProperty(ref _selectedDepartment, value, nameof(SelectedDepartment)); }
        }
        public ObservableCollection<EmployeeViewModel> AllEmployees
        {
            get { return _allEmployees; }
            set { SetProperty(ref _allEmployees, value, nameof(AllEmployees)); }
        }
        public ObservableCollection<EmployeeViewModel> SelectedAllEmployees
        {
            get { return _selectedAllEmployees; }
            set { SetProperty(ref _selectedAllEmployees, value, () => SelectedAllEmployees); }
        }
        public bool ShowDeactivatedDepartments
        {
            get { return _showDeactivatedDepartments; }
            set
            {
                SetProperty(ref _showDeactivatedDepartments, value, () => ShowDeactivatedDepartments);

                // The list is rebuilt in place rather than replaced, so bindings to the same
                // collection instance see the change. True shows Status 0 and false shows Status
                // 1, the latter being the filter LoadAsync applies on first load.
                Departments.Clear();
                Departments.AddRange(value
                    ? _allDepartments.Where(f => f.Status == 0)
                    : _allDepartments.Where(f => f.Status == 1));
            }
        }
        #endregion

        #region Commands
        public ICommand SaveCommand { get; }
        public ICommand RemoveDepartmentCommand { get; }
        public ICommand NewDepartmentCommand { get; }
        public DelegateCommand AddEmployeeToDepartementCommand { get; }
        public DelegateCommand RemoveEmployeeFromDepartmentCommand { get; }
        public DelegateCommand ReactivateDepartmentCommand { get; }
        #endregion

        #region Constructors
        /// <summary>
        /// The collections are created before LoadAsync starts, so the view can bind to them at
        /// once and LoadAsync can add to them. The returned task is not awaited, so the constructor
        /// returns while loading is still in progress.
        /// </summary>
        public DepartmentsManagementViewModel(IEmployeeManagementConnector employeeManagementConnector,
            IEmployeeManagementDialogs employeeManagementDialogs)
        {
            _employeeManagementConnector = employeeManagementConnector;
            _employeeManagementDialogs = employeeManagementDialogs;

            _departmentsToRemove = new List<DepartmentViewModel>();
            _hiddenAssignments = new List<EmployeeDepartmentAssignmentDTO>();
            Departments = new ObservableCollection<DepartmentViewModel>();
            AllEmployees = new ObservableCollection<EmployeeViewModel>();
            SelectedAllEmployees = new ObservableCollection<EmployeeViewModel>();

            _allDepartments = new List<DepartmentViewModel>();

            // Each command with a Can method is enabled only while its selection requirement
            // holds; NewDepartmentCommand has no such check.
            SaveCommand = new AsyncCommand(SaveAsync);
            RemoveDepartmentCommand =
                new DelegateCommand(RemoveDepartment, CanRemoveDepartment);
            NewDepartmentCommand = new DelegateCommand(NewDepartment);
            AddEmployeeToDepartementCommand =
                new DelegateCommand(AddEmployeeToDepartement, CanAddEmployeeToDepartement);
            RemoveEmployeeFromDepartmentCommand =
                new DelegateCommand(RemoveEmployeeFromDepartment, CanRemoveEmployeeFromDepartment);
            ReactivateDepartmentCommand =
                new DelegateCommand(ReactivateDepartment, CanReactivateDepartment);

            LoadAsync();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs in three stages. It fetches all base data, then builds department and employee view
        /// models from it, and finally fetches each department's members and matches them to the
        /// loaded employees by I3D.
        /// </summary>
        public async Task LoadAsync()
        {
            using (this.Loading("Lade Daten"))
            {
                var loadDepartments = _employeeManagementConnector.GetAllEmployeeDepartments();
                var loadEmployeePreviews = _employeeManagementConnector.GetEmployeePreviewsAsync(new EmployeeFilter()
                {
                    IncludeNotCommencementedEmployees = true,
                    OnlyActive = true,
                });
                var loadSupportLevels = _employeeManagementConnector.GetSupportLevelsAsync();
                var loadSalesAreas = _employeeManagementConnector.GetSalesAreasAsync();
                var loadCostCenters = _employeeManagementConnector.GetCostCenterListAsync(new CostCenterFilter()
                {
                    State = 1
                });

                var loadEmployeeDepartments = _employeeManagementConnector.GetEmployeeDepartmentsAsync();
                var settings = _employeeManagementConnector.GetEmployeeManagementVariableSettings();

                // All seven requests are started before this single await, so they run together;
                // after it, every Result below is already complete and reading it does not block.
                await Task.WhenAll(loadDepartments, loadEmployeePreviews, loadSupportLevels, loadSalesAreas,
                    loadCostCenters, loadEmployeeDepartments, settings);

                foreach (var dep in loadDepartments.Result.Data)
                {
                    _allDepartments.Add(new DepartmentViewModel(dep));
                }

                // Only departments with Status 1 go into the visible list at first, matching the
                // initial false value of ShowDeactivatedDepartments.
                Departments.AddRange(_allDepartments.Where(f => f.Status == 1));

                // The cost center view models are built once, and the same collection is handed to
                // every EmployeeViewModel, along with the shared sales areas, support levels,
                // department list and settings.
                var costCenters = new ObservableCollection<CostCenterViewModel>(loadCostCenters.Result.Data.Select(f =>
                    new CostCenterViewModel(f)));

                foreach (var employeePreview in loadEmployeePreviews.Result.Data)
                {
                    AllEmployees.Add(new EmployeeViewModel(_employeeManagementConnector,
                        loadSalesAreas.Result.Data,
                        loadSupportLevels.Result.Data,
                        costCenters,
                        loadEmployeeDepartments.Result.Data,
                        employeePreview,
                        settings.Result.Data));
                }

                // Assignments are fetched one department at a time, for every loaded department,
                // including those with Status 0.
                foreach (var department in _allDepartments)
                {
                    // This is awaited inside the loop, so each department's request starts only
                    // after the previous one finishes; with 20 departments that is 20 calls in
                    // sequence after the parallel batch.
                    var assignments = await _employeeManagementConnector.GetDepartmentEmployeeAssignmentsAsync(department.I3D);

                    foreach (var currentEmployeeAssignment in assignments.Data)
                    {
                        var employee =
                            AllEmployees.FirstOrDefault(f => f.I3D == currentEmployeeAssignment.EmployeeI3D);
                        // Assignments that point to employees missing from AllEmployees are not
                        // shown. AllEmployees holds only active previews, so inactive members do
                        // not appear; their assignments are kept and sent again on save.
                        if (employee != null)
                        {
                            department.Employees.Add(new EmployeeDepartementAssignmentViewModel(employee,
                                currentEmployeeAssignment.IsTeamLeader));
                        }
                        else
                        {
                            _hiddenAssignments.Add(currentEmployeeAssignment);
                        }
                    }

                    // The first member, if any, is preselected, so the member list opens with a
                    // selection and the remove-member command is enabled.
                    var firstEmployee = department.Employees.FirstOrDefault();
                    if (firstEmployee != null)
                    {
                        department.SelectedEmployees.Add(firstEmployee);
                    }
                }

                // Picks the first Status 1 department, or null when there is none. A null
                // selection leaves the remove, reactivate and add-member commands disabled.
                SelectedDepartment = Departments.FirstOrDefault();

            }
        }

        /// <summary>
        /// Sends nothing when both lists are empty. Otherwise departments are saved one at a time,
        /// queued removals first. Only departments that are currently in Departments or queued for
        /// removal are included, so departments hidden by the status filter are not sent.
        /// </summary>
        public async Task SaveAsync()
        {
            using (this.Loading("Speichere Daten"))
            {
                if (_departmentsToRemove.Count > 0 || Departments.Count > 0)
                {
                    var all = new List<DepartmentViewModel>();
                    all.AddRange(_departmentsToRemove);
                    all.AddRange(Departments);

                    // Keyed by department, so each failed department gives one line in the final
                    // message, whether its department update or its member update failed.
                    var errorMessages = new Dictionary<DepartmentViewModel, string>();

                    foreach (var departmentViewModel in all)
                    {
                        var result = await _employeeManagementConnector.UpdateEmployeeDepartmentAsync(departmentViewModel
                            .EmployeeDepartmentDTO2);

                        if (result.Status != ResultStatus.Success)
                        {
                            errorMessages.Add(departmentViewModel, result.Message);
                        }
                        else
                        {
                            // The returned id replaces I3D. A new department with I3D 0 gets its
                            // stored id here, and the member DTOs and the hidden-assignment filter
                            // below use that id.
                            departmentViewModel.I3D = result.Data;

                            // A deactivated department (Status 0) has only its department record
                            // saved; its member list is not sent.
                            if (departmentViewModel.Status == 1)
                            {
                                // The whole employee list for the department is sent, with the
                                // department's hidden assignments. Entries with no Employee are left
                                // out, and a failed result is reported with the other errors.
                                var assignmentResult = await _employeeManagementConnector.SetDepartmentEmployeeAssignmentsAsync(
                                    departmentViewModel.Employees.Where(f => f != null && (f.Employee != null)).Select(f =>
                                        new EmployeeDepartmentAssignmentDTO()
                                        {
                                            DepartmentI3D = departmentViewModel.I3D,
                                            EmployeeI3D = f.Employee.I3D,
                                            IsTeamLeader = f.IsTeamLeader,
                                        }).Concat(_hiddenAssignments.Where(f => f.DepartmentI3D == departmentViewModel.I3D))
                                        .ToList());
                                if (assignmentResult.Status != ResultStatus.Success)
                                {
                                    errorMessages[departmentViewModel] = assignmentResult.Message;
                                }
                            }
                        }
                    }

                    // One dialog lists every failure; for example, two failed departments give a
                    // count of 2 followed by one "Name: message" line for each.
                    if (errorMessages.Count > 0)
                    {
                        _employeeManagementDialogs.ShowMessageBox("Fehler",
                            $"Speichern von {errorMessages.Count} fehlgeschlagen:{Environment.NewLine}{string.Join(Environment.NewLine, errorMessages.Select(f => f.Key.Name + ": " + f.Value))}",
                            MessageBoxButton.OK);
                    }
                }

                // The queue is emptied even when some of its departments failed to save, so a
                // failed deactivation is not retried by the next save.
                _departmentsToRemove.Clear();
            }
        }

        /// <summary>
        /// True only when at least one selected employee is not yet a member of the selected
        /// department, matched by I3D. For example, with employees 5 and 7 selected and 5 already a
        /// member, this is true, and AddEmployeeToDepartement then adds only 7.
        /// </summary>
        private bool CanAddEmployeeToDepartement()
        {
            return SelectedAllEmployees != null && SelectedDepartment != null &&
                   SelectedAllEmployees.Any(f =>
                       !SelectedDepartment.Employees.Any(d => d.Employee.I3D == f.I3D));
        }

        /// <summary>
        /// Adds each selected employee who is not yet a member as a non-team-leader entry. ToList
        /// settles which employees match before AddRange starts adding, so the membership check
        /// runs against the list as it was before the add.
        /// </summary>
        private void AddEmployeeToDepartement()
        {
            SelectedDepartment.Employees.AddRange(SelectedAllEmployees
                .Where(f => !SelectedDepartment.Employees.Any(d => d.Employee.I3D == f.I3D))
                .Select(f => new EmployeeDepartementAssignmentViewModel(f, false))
                .ToList());
        }

        private bool CanRemoveEmployeeFromDepartment()
        {
            return SelectedDepartment?.SelectedEmployees?.Any() ?? false;
        }

        /// <summary>
        /// Captures the selected employees' I3Ds before removing, so every entry for those
        /// employees goes. The selection is then reset to the first remaining member, or left empty
        /// when none remain.
        /// </summary>
        private void RemoveEmployeeFromDepartment()
        {
            var toRemove = SelectedDepartment.SelectedEmployees.Select(f => f.Employee.I3D).ToList();
            SelectedDepartment.Employees.RemoveWhere(f => toRemove.Contains(f.Employee.I3D));
            SelectedDepartment.SelectedEmployees.Clear();
            var department = SelectedDepartment.Employees.FirstOrDefault();
            if (department != null)
            {
                SelectedDepartment.SelectedEmployees.Add(department);
            }
        }

        private bool CanRemoveDepartment()
        {
            return SelectedDepartment != null;
        }

        /// <summary>
        /// Deactivation stays local until save. Status becomes 0, and the department is queued for
        /// SaveAsync and dropped from the visible list. It stays in _allDepartments, so it appears
        /// when deactivated departments are shown. A dialog result of 1 returns before any of this,
        /// leaving everything unchanged.
        /// </summary>
        private void RemoveDepartment()
        {
            if (_employeeManagementDialogs.ShowMessageBox("Sicher?", $"Soll die Abteilung {SelectedDepartment.Name} wirklich deaktiviert werden?", "Ja, Abteilung deaktivieren", "Abbrechen") == 1)
            {
                return;
            }

            SelectedDepartment.Status = 0;

            _departmentsToRemove.Add(SelectedDepartment);
            Departments.Remove(SelectedDepartment);
        }

        private void NewDepartment()
        {
            // A new department starts with I3D 0 and status 1. It goes into Departments and
            // _allDepartments, so it stays in view when the list is rebuilt.
            var newDepartment = new DepartmentViewModel()
            {
                Status = 1,
            };
            Departments.Add(newDepartment);
            _allDepartments.Add(newDepartment);
            SelectedDepartment = newDepartment;
        }

        /// <summary>
        /// Every department loaded or created in this session, whatever its status. Each time
        /// Departments is rebuilt it is filled from this list, so a department missing here cannot
        /// appear after a rebuild.
        /// </summary>
        private readonly List<DepartmentViewModel> _allDepartments;

        /// <summary>
        /// Enabled only when the selected department has Status 0. A null selection gives a null
        /// status, which does not equal 0.
        /// </summary>
        private bool CanReactivateDepartment()
        {
            return SelectedDepartment?.Status == 0;
        }

        /// <summary>
        /// Rebuilds Departments from the Status 1 departments whatever ShowDeactivatedDepartments
        /// holds, so the reactivated department is in the rebuilt list and is selected again by its
        /// I3D. On the next save it counts as active, so its member list is sent as well.
        /// </summary>
        private void ReactivateDepartment()
        {
            SelectedDepartment.Status = 1;

            var selectedDep = SelectedDepartment;
            Departments.Clear();
            Departments.AddRange(_allDepartments.Where(f => f.Status == 1));

            SelectedDepartment = Departments.First(f => f.I3D == selectedDep.I3D);
        }
        #endregion

        #region IViewModelWithLoading
        /// <summary>
        /// Both members are stored through BindableBase's expression-keyed GetProperty and
        /// SetProperty, so they need no backing field and still raise change notification. The
        /// explicit implementation keeps them off the class's own public members.
        /// </summary>
        bool IViewModelWithLoading.IsLoading
        {
            get { return GetProperty(() => ((IViewModelWithLoading)this).IsLoading); }
            set { SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value); }
        }
        string IViewModelWithLoading.LoadingMessage
        {
            get { return GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage); }
            set { SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value); }
        }
        #endregion
    }
}
