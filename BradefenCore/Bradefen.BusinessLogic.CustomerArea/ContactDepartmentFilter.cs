namespace Bradefen.BusinessLogic.CustomerArea {
	public class ContactDepartmentFilter {
		public bool OnlyActive { get; set; }
	}
}
