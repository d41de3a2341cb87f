using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Sales.Support;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Employees.EmployeeSettings;
using DevExpress.Mvvm;

namespace Bradefen.Controls.EmployeeManagement
{
    /// <summary>
    /// One employee in the employee management, with the lookup lists its editor offers. Any
    /// change after construction marks it as changed.
    /// </summary>
    public class EmployeeViewModel : BindableBase
    {
        private readonly IEmployeeManagementConnector _connector;

        public IList<SalesAreaDTO> SalesAreas { get; }
        public IList<SupportLevelDTO> SupportLevels { get; }
        public IList<CostCenterViewModel> CostCenters { get; }
        public IList<EmployeeDepartmentDTO> Departments { get; }
        public EmployeeVariablesDTO Variables { get; }

        /// <summary>
        /// The preview this employee was loaded from, with the edited names written back.
        /// </summary>
        public EmployeePreviewDTO Employee { get; }

        public int I3D { get => GetProperty(() => I3D); set => SetProperty(() => I3D, value); }
        public string FirstName { get => GetProperty(() => FirstName); set => SetProperty(() => FirstName, value); }
        public string LastName { get => GetProperty(() => LastName); set => SetProperty(() => LastName, value); }
        public string ShortSign { get => GetProperty(() => ShortSign); set => SetProperty(() => ShortSign, value); }
        public string AppUserName { get => GetProperty(() => AppUserName); set => SetProperty(() => AppUserName, value); }
        public bool AppUserIsAccountDisabled { get => GetProperty(() => AppUserIsAccountDisabled); set => SetProperty(() => AppUserIsAccountDisabled, value); }
        public int State { get => GetProperty(() => State); set => SetProperty(() => State, value); }
        public DateTime? LeavingDate { get => GetProperty(() => LeavingDate); set => SetProperty(() => LeavingDate, value); }
        public DateTime? CommencementDate { get => GetProperty(() => CommencementDate); set => SetProperty(() => CommencementDate, value); }
        public string Job { get => GetProperty(() => Job); set => SetProperty(() => Job, value); }
        public string Street { get => GetProperty(() => Street); set => SetProperty(() => Street, value); }
        public string Zip { get => GetProperty(() => Zip); set => SetProperty(() => Zip, value); }
        public string City { get => GetProperty(() => City); set => SetProperty(() => City, value); }
        public string EMail { get => GetProperty(() => EMail); set => SetProperty(() => EMail, value); }
        public string Phone1 { get => GetProperty(() => Phone1); set => SetProperty(() => Phone1, value); }
        public string Phone2 { get => GetProperty(() => Phone2); set => SetProperty(() => Phone2, value); }
        public SupportLevelDTO SupportLevel { get => GetProperty(() => SupportLevel); set => SetProperty(() => SupportLevel, value); }
        public bool IsTeamLeader { get => GetProperty(() => IsTeamLeader); set => SetProperty(() => IsTeamLeader, value); }
        public bool HasChanges { get => GetProperty(() => HasChanges); set => SetProperty(() => HasChanges, value); }

        /// <summary>
        /// A new DTO from the current values on every read.
        /// </summary>
        public EmployeeDTO EmployeeDTO => new EmployeeDTO
        {
            I3D = I3D,
            FirstName = FirstName,
            LastName = LastName,
            FullName = $"{FirstName} {LastName}".Trim(),
            State = State,
            CommencementDate = CommencementDate ?? default
        };

        public EmployeeViewModel(IEmployeeManagementConnector connector, IEnumerable<SalesAreaDTO> salesAreas, IEnumerable<SupportLevelDTO> supportLevels, IEnumerable<CostCenterViewModel> costCenters, IEnumerable<EmployeeDepartmentDTO> departments, EmployeeVariablesDTO variables)
        {
            _connector = connector;
            SalesAreas = salesAreas.ToList();
            SupportLevels = supportLevels.ToList();
            CostCenters = costCenters.ToList();
            Departments = departments.ToList();
            Variables = variables;
            // A new employee is active and has not been saved yet.
            State = 1;
            HasChanges = true;
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName != nameof(HasChanges))
                {
                    HasChanges = true;
                }
            };
        }

        public EmployeeViewModel(IEmployeeManagementConnector connector, IEnumerable<SalesAreaDTO> salesAreas, IEnumerable<SupportLevelDTO> supportLevels, IEnumerable<CostCenterViewModel> costCenters, IEnumerable<EmployeeDepartmentDTO> departments, EmployeePreviewDTO employee, EmployeeVariablesDTO variables)
            : this(connector, salesAreas, supportLevels, costCenters, departments, variables)
        {
            Employee = employee;
            I3D = employee.I3D;
            FirstName = employee.FirstName;
            LastName = employee.LastName;
            ShortSign = employee.ShortSign;
            EMail = employee.Email;
            State = employee.State ?? 1;
            LeavingDate = employee.LeavingDate;
            SupportLevel = employee.SupportLevel;
            HasChanges = false;
        }
    }
}
