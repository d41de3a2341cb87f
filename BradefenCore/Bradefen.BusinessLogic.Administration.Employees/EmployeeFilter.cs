namespace Bradefen.BusinessLogic.Administration.Employees {
	public class EmployeeFilter {
	}
}
