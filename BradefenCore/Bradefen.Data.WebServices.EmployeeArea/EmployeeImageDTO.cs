namespace Bradefen.Data.WebServices.EmployeeArea {
	public class EmployeeImageDTO {
	}
}
