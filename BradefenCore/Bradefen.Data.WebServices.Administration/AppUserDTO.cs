using System;

namespace Bradefen.Data.WebServices.Administration {
	public class AppUserDTO {
		public int EmployeeI3D { get; set; }

		public int I3D { get; set; }

		public bool IsAccountDisabled { get; set; }

		public DateTime LastPasswordChangedDate { get; set; }

		public string Name { get; set; }

		public string Password { get; set; }

		public int? PasswordMinLength { get; set; }

		public int Status { get; set; }
	}
}
