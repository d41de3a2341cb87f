namespace Bradefen.Data.WebServices.Administration.Help {
	public class EmployeeToSalesAreaDTO2 {
	}
}
