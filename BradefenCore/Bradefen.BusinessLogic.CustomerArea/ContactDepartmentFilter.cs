namespace Bradefen.BusinessLogic.CustomerArea {
	public class ContactDepartmentFilter {
	}
}
