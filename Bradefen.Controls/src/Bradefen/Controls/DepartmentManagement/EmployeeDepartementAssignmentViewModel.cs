/*
 * Pairs one employee with a team-leader flag as a department member entry, raising change
 * notification on both. SaveAsync turns each entry into an assignment DTO from Employee.I3D and
 * IsTeamLeader.
 */
using Bradefen.Controls.EmployeeManagement;
using DevExpress.Mvvm;

namespace Bradefen.Controls.DepartmentManagement
{
    public class EmployeeDepartementAssignmentViewModel : BindableBase
    {
        #region Fields
        private EmployeeViewModel _employee;
        private bool _isTeamLeader;
        #endregion

        #region Properties
        public EmployeeViewModel Employee
        {
            get { return _employee; }
            set { SetProperty(ref _employee, value, () => Employee); }
        }
        public bool IsTeamLeader
        {
            get { return _isTeamLeader; }
            set { SetProperty(ref _isTeamLeader, value, () => IsTeamLeader); }
        }
        #endregion

        /// <summary>
        /// The flag defaults to false, and members added through the add-member command start that
        /// way.
        /// </summary>
        public EmployeeDepartementAssignmentViewModel(EmployeeViewModel employee, bool isTeamLeader = false)
        {
            Employee = employee;
            IsTeamLeader = isTeamLeader;
        }
    }
}
