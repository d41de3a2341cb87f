using System;

namespace Bradefen.Data.WebServices.EmployeeArea {
	public class EmployeeDTO : TaldaLia.Bradefen.WebServices.Entities.BaseDTO {
		public DateTime CommencementDate { get; set; }

		public string EMail { get; set; }

		public string FirstName { get; set; }

		public string FullName { get; set; }

		public int I3D { get; set; }

		public string LastName { get; set; }

		public int State { get; set; }

		public string Ticket { get; set; }
	}
}
