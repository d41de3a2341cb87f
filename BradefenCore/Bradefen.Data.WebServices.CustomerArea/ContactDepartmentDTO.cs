namespace Bradefen.Data.WebServices.CustomerArea {
	public enum ContactDepartmentDTO {
	}
}
