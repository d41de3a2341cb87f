namespace Bradefen.Interfaces.BL.Administration {
	public interface IEmployeesClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Host.Messages.Response<global::Bradefen.Data.WebServices.Administration.Employees.EmployeePreviewDTO>> GetActiveEmployees();

		global::System.Threading.Tasks.Task<global::Bradefen.Host.Messages.Response<global::Bradefen.Data.WebServices.Administration.Employees.EmployeePreviewDTO>> GetEmployeesForReportData();

		global::System.Threading.Tasks.Task<global::Bradefen.Host.Messages.Response<global::Bradefen.Data.WebServices.Administration.Employees.EmployeePreviewDTO>> GetLoggedInEmployee();
	}
}
