namespace Bradefen.Data.WebServices.Administration.Employees {
	public class EmployeeAvailability {
	}
}
