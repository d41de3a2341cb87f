using System;

namespace Bradefen.Data.WebServices.EmployeeArea {
	public class EmployeeDTO : global::Bradefen.Data.WebServices.Administration.Employees.EmployeePreviewDTO {
		public DateTime CommencementDate { get; set; }

		public string EMail { get; set; }

		public new int State { get; set; }

		public string Ticket { get; set; }
	}
}
