namespace Bradefen.Data.WebServices.CustomerArea {
	public class ContactDepartmentDTO {
		public string Department { get; set; }

		public int I3D { get; set; }
	}
}
