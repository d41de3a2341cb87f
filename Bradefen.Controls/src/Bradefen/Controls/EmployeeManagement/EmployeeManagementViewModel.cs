using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using DevExpress.Mvvm;

namespace Bradefen.Controls.EmployeeManagement
{
    /// <summary>
    /// The list of employees of the employee management; saves the changed ones.
    /// </summary>
    public class EmployeeManagementViewModel : BindableBase
    {
        private readonly IEmployeeManagementConnector _connector;
        private ObservableCollection<EmployeeViewModel> _employees;

        public ObservableCollection<EmployeeViewModel> Employees
        {
            get => _employees;
            set => SetProperty(ref _employees, value, nameof(Employees));
        }

        public EmployeeManagementViewModel(IEmployeeManagementConnector connector)
        {
            _connector = connector;
            Employees = new ObservableCollection<EmployeeViewModel>();
        }

        public void AddEmployee(EmployeeViewModel employee)
        {
            Employees.Add(employee);
        }

        /// <summary>
        /// Saves every changed employee; a saved new employee takes the I3D the server gave it.
        /// </summary>
        public async Task SaveEmployeesAsync()
        {
            foreach (var employee in Employees.Where(f => f.HasChanges).ToList())
            {
                var result = await _connector.SaveOrUpdateEmployeeAsync(employee.EmployeeDTO);
                if (result.IsSuccess)
                {
                    employee.I3D = result.Data.I3D;
                    employee.HasChanges = false;
                }
            }
        }
    }
}
