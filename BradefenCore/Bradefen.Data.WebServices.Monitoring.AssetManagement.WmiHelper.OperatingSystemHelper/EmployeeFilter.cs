namespace Bradefen.Data.WebServices.Monitoring.AssetManagement.WmiHelper.OperatingSystemHelper {
	public class EmployeeFilter {
	}
}
