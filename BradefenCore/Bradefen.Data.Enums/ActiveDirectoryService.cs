using System.Collections.ObjectModel;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.Customers;

namespace Bradefen.Data.Enums {
	public class ActiveDirectoryService {
		public ActiveDirectoryService(ObservableCollection<ContactSalutationDTO> contactSalutations, ObservableCollection<EmployeeDepartmentDTO> employeeDepartments) {
		}

		public string Domain { get; set; }
	}
}
