namespace Bradefen.Data.WebServices.Sales.Support {
	public class HelpdeskPreviewDTO {
		public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Administration.Employees.EmployeePreviewDTO> Editors { get; set; }

		public int I3D { get; set; }
	}
}
