/*
 * Holds one department's editable data for binding, with change notification on every property,
 * and converts to and from the EmployeeDepartmentDTO2 transfer object. The DTO-taking constructor
 * copies six scalar fields in, and the EmployeeDepartmentDTO2 property copies the same six back
 * out for saving. Employees and SelectedEmployees are filled separately by the management view
 * model and are not part of the DTO in either direction.
 */
using System;
using System.Collections.ObjectModel;
using Bradefen.Controls.EmployeeManagement;
using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Employees;

namespace Bradefen.Controls.DepartmentManagement
{
    public class DepartmentViewModel : BindableBase
    {
        #region Fields
        private int _i3d;
        private string _name;
        private int _status;
        private ObservableCollection<EmployeeDepartementAssignmentViewModel> _employees;
        private ObservableCollection<EmployeeDepartementAssignmentViewModel> _selectedEmployees;
        private bool _isExchangeSyncActive;
        private bool _isMyDayActive;
        private DateTime? _myDayBegin;
        #endregion

        #region Properties
        /// <summary>
        /// Builds a fresh DTO from the current property values on every read, so a DTO taken
        /// earlier does not pick up later edits. Member assignments are left out here;
        /// DepartmentsManagementViewModel saves them through a separate call.
        /// </summary>
        public EmployeeDepartmentDTO2 EmployeeDepartmentDTO2
        {
            get
            {
                return new EmployeeDepartmentDTO2()
                {
                    I3D = I3D,
                    Status = Status,
                    Name = Name,
                    IsExchangeSyncActive = IsExchangeSyncActive,
                    IsMyDayActive = IsMyDayActive,
                    MyDayBegin = MyDayBegin,
                };
            }
        }

        public int I3D
        {
            get { return _i3d; }
            set { SetProperty(ref _i3d, value, nameof(I3D)); }
        }
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value, nameof(Name)); }
        }
        public int Status
        {
            get { return _status; }
            set { SetProperty(ref _status, value, nameof(Status)); }
        }
        public bool IsExchangeSyncActive
        {
            get { return _isExchangeSyncActive; }
            set { SetProperty(ref _isExchangeSyncActive, value, nameof(IsExchangeSyncActive)); }
        }
        public bool IsMyDayActive
        {
            get { return _isMyDayActive; }
            set { SetProperty(ref _isMyDayActive, value, nameof(IsMyDayActive)); }
        }
        public DateTime? MyDayBegin
        {
            get { return _myDayBegin; }
            set { SetProperty(ref _myDayBegin, value, nameof(MyDayBegin)); }
        }
        public ObservableCollection<EmployeeDepartementAssignmentViewModel> Employees
        {
            get { return _employees; }
            set { SetProperty(ref _employees, value, nameof(Employees)); }
        }
        public ObservableCollection<EmployeeDepartementAssignmentViewModel> SelectedEmployees
        {
            get { return _selectedEmployees; }
            set { SetProperty(ref _selectedEmployees, value, nameof(SelectedEmployees)); }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Both collections start empty rather than null, so callers can add members straight away.
        /// A department created this way keeps I3D at 0 until a save assigns it an id.
        /// </summary>
        public DepartmentViewModel()
        {
            Employees = new ObservableCollection<EmployeeDepartementAssignmentViewModel>();
            SelectedEmployees = new ObservableCollection<EmployeeDepartementAssignmentViewModel>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the two collections exist before the
        /// fields are copied; each setter raises its change notification during construction.
        /// </summary>
        public DepartmentViewModel(EmployeeDepartmentDTO2 employeeDepartment) : this()
        {
            I3D = employeeDepartment.I3D;
            Status = employeeDepartment.Status;
            Name = employeeDepartment.Name;
            IsExchangeSyncActive = employeeDepartment.IsExchangeSyncActive;
            IsMyDayActive = employeeDepartment.IsMyDayActive;
            MyDayBegin = employeeDepartment.MyDayBegin;
        }
        #endregion
    }
}
