using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.Employees;
using TaldaLia.Bradefen.WebServices.Entities;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Administration.Personal.Department
{
    /// <summary>
    /// View model for the personal department allocation.
    /// </summary>
    public class PersonalDepartmentAllocationViewModel : Screen
    {
        #region  Fields

        private readonly IEmployeeService _employeeService;
        private readonly IMessageManager _messageManager;
        private List<EmployeeDepartmentDTO> _employeeDepartmentDtos;
        private EmployeeDepartmentDTO _selectedDepartment;
        private bool _isLoadingDepartments;
        private ObservableCollection<EmployeePreviewDTO> _selectedDepartmentEmployees;
        private Func<EmployeePreviewDTO> _getSelectedEmployee;

        #endregion 

        #region  Constructors


        /// <summary>
        /// Constructor for <see cref="PersonalDepartmentAllocationViewModel" />.
        /// </summary>
        public PersonalDepartmentAllocationViewModel(IEmployeeService employeeService, IMessageManager messageManager)
        {
            _employeeService = employeeService;
            _messageManager = messageManager;
            // Starts as an empty collection rather than null, so the remove check can count it
            // before the view binds a selection.
            SelectedDepartmentEmployees = new ObservableCollection<EmployeePreviewDTO>();
            // Started without awaiting it. EmployeeDepartmentDtos stays null until the service
            // answers, and each department's Employees is only observable after the load finishes.
            LoadDepartments().Forget();
            InitializeCommands();

        }



        #endregion 

        #region  Properties
        /// <summary>
        /// Command to add the selected employee to the selected department.
        /// </summary>
        public ICommand AddEmployeeCommand { get;  private set; }
        /// <summary>
        /// Command to remove the selected employees from the selected department.
        /// </summary>
        public ICommand RemoveSelectedEmployeeCommand { get;  private set; }
        /// <summary>
        /// All loaded employee departments.
        /// </summary>
        public List<EmployeeDepartmentDTO> EmployeeDepartmentDtos
        {
            get => _employeeDepartmentDtos;
            set
            {
                _employeeDepartmentDtos = value;
                NotifyOfPropertyChange(nameof(EmployeeDepartmentDtos));
            }
        }
        /// <summary>
        /// The currently selected department.
        /// </summary>
        public EmployeeDepartmentDTO SelectedDepartment
        {
            get => _selectedDepartment;
            set
            {
                _selectedDepartment = value;
                NotifyOfPropertyChange(nameof(SelectedDepartment));
            }
        }
        /// <summary>
        /// The currently selected employees of the selected department.
        /// </summary>
        public ObservableCollection<EmployeePreviewDTO> SelectedDepartmentEmployees
        {
            get => _selectedDepartmentEmployees;
            set
            {
                _selectedDepartmentEmployees = value;
                NotifyOfPropertyChange(nameof(SelectedDepartmentEmployees));
            }
        }
        /// <summary>
        /// Indicates whether the departments are being loaded.
        /// </summary>
        public bool IsLoadingDepartments
        {
            get => _isLoadingDepartments;
            set
            {
                _isLoadingDepartments = value;
                NotifyOfPropertyChange(nameof(IsLoadingDepartments));
            }
        }
        /// <summary>
        /// Function that returns the currently selected employee.
        /// </summary>
        public Func<EmployeePreviewDTO> GetSelectedEmployee
        {
            get => _getSelectedEmployee;
            private set => _getSelectedEmployee = value;
        }
        /// <summary>
        /// Sets the function that returns the currently selected employee.
        /// </summary>
        public void Initialize(Func<EmployeePreviewDTO> getSelectedEmployee)
        {
            // The view must call this before adding can work. While GetSelectedEmployee is null,
            // CanAddEmployee returns false and AddEmployee does nothing.
            GetSelectedEmployee = getSelectedEmployee;
        }
        #endregion 

        /// <summary>
        /// Initializes the control commands.
        /// </summary>
        private void InitializeCommands()
        {
            AddEmployeeCommand = new DelegateCommand(AddEmployee, CanAddEmployee);
            RemoveSelectedEmployeeCommand = new DelegateCommand(RemoveSelectedEmployee, CanRemoveSelectedEmployee);
        }

        #region  Methods
        /// <summary>
        /// Validates if the <see cref="AddEmployeeCommand" /> can be executed.
        /// </summary>
        /// <returns><c>true</c> if <see cref="AddEmployeeCommand" /> can be executed; otherwise <c>false</c></returns>
        private bool CanAddEmployee()
        {
            EmployeePreviewDTO selectedEmployee = GetSelectedEmployee?.Invoke();
            if (selectedEmployee is null)
            {
                return false;
            }

            if (SelectedDepartment is null)
            {
                return false;
            }

            // An employee with I3D 0 is never added to a department.
            if (selectedEmployee.I3D == 0)
            {
                return false;
            }

            // Duplicates are detected by I3D, not by reference, so a different object for the same
            // employee is still refused.
            if (SelectedDepartment.Employees.Any(x => x.I3D == selectedEmployee.I3D) == true)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds the selected employee to the selected department.
        /// </summary>
        private void AddEmployee()
        {
            // Re-checks the selection and duplicates because the selected employee can change
            // between the CanExecute check and execution.
            EmployeePreviewDTO selectedEmployee = GetSelectedEmployee?.Invoke();
            if (selectedEmployee is null)
            {
                return;
            }

            if (SelectedDepartment.Employees.Any(x => x.I3D == selectedEmployee.I3D) == true)
            {
                return;
            }
            // Employees was replaced by an ObservableCollection in LoadDepartments, so this Add
            // reaches the bound view without an extra notification.
            SelectedDepartment.Employees.Add(selectedEmployee);
        }

        /// <summary>
        /// Validates if the <see cref="RemoveSelectedEmployee" /> command can be executed.
        /// </summary>
        /// <returns><c>true</c> if <see cref="RemoveSelectedEmployee" /> can be executed; otherwise <c>false</c></returns>
        private bool CanRemoveSelectedEmployee()
        {
            if (SelectedDepartment is null)
            {
                return false;
            }
            if (SelectedDepartmentEmployees is null)
            {
                return false;
            }
            if (SelectedDepartmentEmployees.Count == 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Removes the selected employees from the selected department
        /// </summary>
        private void RemoveSelectedEmployee()
        {
            if (SelectedDepartment is null)
            {
                return;
            }
            if (SelectedDepartmentEmployees is null)
            {
                return;
            }

            // Copied first because removing employees from the department can change the bound
            // selection while it is being enumerated.
            var selectedDepartmentEmployees = SelectedDepartmentEmployees.ToList();
            foreach (var employee in selectedDepartmentEmployees)
            {
                // Remove uses the collection's equality, unlike the I3D comparison used when
                // adding.
                SelectedDepartment.Employees.Remove(employee);
            }
        }

        /// <summary>
        /// Loads all existing employee departments from the database.
        /// </summary>
        public async Task LoadDepartments()
        {
            // Reset on both the error path and the success path, so the busy state never outlives
            // the call.
            IsLoadingDepartments = true;

            var departmentsResult = await _employeeService.GetEmployeeDepartments();
            if (departmentsResult.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.PersonalDepartmentAllocationViewModel_LoadDepartments_EsIstFolgenderFehlerBeimLadenDerAbteilungenAufgetreten + Environment.NewLine + departmentsResult.Message, DX.MessageBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                IsLoadingDepartments = false;
                return;
            }

            // On error this is not reached, and EmployeeDepartmentDtos keeps its previous value.
            EmployeeDepartmentDtos = departmentsResult.Data.ToList();

            // After this loop, every department's Employees is a separate ObservableCollection
            // copy. Add and remove edit this copy, and SaveAllDepartmentChanges sends it.
            foreach (var employeeDepartment in EmployeeDepartmentDtos)
            {
                //Must be this ugly because of the caliburn micro binding in the view. We need to notify the ui when the list is edited.
                employeeDepartment.Employees = new ObservableCollection<EmployeePreviewDTO>(employeeDepartment.Employees);
            }

            IsLoadingDepartments = false;
        }
        /// <summary>
        /// Saves all unsaved changes
        /// </summary>
        /// <returns></returns>
        public async Task SaveAllDepartmentChanges()
        {
            // Sends the whole department list, unchanged departments included. On error the local
            // edits stay in memory, so saving can be retried.
            Result result = await _employeeService.SaveOrUpdateDepartmentList(EmployeeDepartmentDtos);
            if (result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.PersonalDepartmentAllocationViewModel_SaveAllDepartmentChanges_EsIstFolgenderFehlerBeimSpeichernDerAbteilungenAufgetreten + Environment.NewLine + result.Message, DX.MessageBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Shown only after a successful save. The error branch returns before reaching it.
            _messageManager.Show(LocalizedStrings.PersonalDepartmentAllocationViewModel_SaveAllDepartmentChanges_DieÄnderungenWurdenErfolgreichGespeichert, LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernErfolgreich, MessageBoxButton.OK, MessageBoxImage.Information);
        }
        #endregion 

    }


}
