using System.Collections.ObjectModel;
using System.Linq;
using Bradefen.Data.WebServices.Administration.Employees;
using DevExpress.Mvvm;

namespace Bradefen.Controls.MyDay.EmployeeSelection
{
    /// <summary>
    /// An entry of the employee selection: a department with its employees below it, or one
    /// employee of a department (Employee set). Selecting a department selects all its employees.
    /// </summary>
    public class EmployeeSelectionListItem : BindableBase
    {
        private bool _isSelected;

        public EmployeeSelectionListItem(EmployeeDepartmentDTO department)
        {
            Department = department;
            DepartementI3D = department.I3D;
            Name = department.Name;
            Employees = new ObservableCollection<EmployeeSelectionListItem>(
                (department.Employees ?? Enumerable.Empty<EmployeePreviewDTO>()).Select(employee => new EmployeeSelectionListItem(department, employee)));
        }

        public EmployeeSelectionListItem(EmployeeDepartmentDTO department, EmployeePreviewDTO employee)
        {
            Department = department;
            DepartementI3D = department.I3D;
            Employee = employee;
            Name = employee.FullName;
            Employees = new ObservableCollection<EmployeeSelectionListItem>();
        }

        public EmployeeDepartmentDTO Department { get; }

        public int DepartementI3D { get; }

        /// <summary>
        /// The employee of an employee entry; null for a department entry.
        /// </summary>
        public EmployeePreviewDTO Employee { get; }

        public string Name { get; }

        public ObservableCollection<EmployeeSelectionListItem> Employees { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (!SetProperty(ref _isSelected, value, () => IsSelected))
                    return;
                foreach (EmployeeSelectionListItem employee in Employees)
                {
                    employee.IsSelected = value;
                }
            }
        }
    }
}
