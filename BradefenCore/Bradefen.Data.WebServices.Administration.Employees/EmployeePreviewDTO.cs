using System;
using Bradefen.Data.WebServices.Sales.Support;

namespace Bradefen.Data.WebServices.Administration.Employees {
	public class EmployeePreviewDTO : TaldaLia.Bradefen.WebServices.Entities.BaseDTO {
		public int? BranchI3D { get; set; }

		public int DataID { get; set; }

		public int? DefaultStorageI3D { get; set; }

		public bool Dispatcher { get; set; }

		public string DisplayText { get; set; }

		public string Email { get; set; }

		public string FirstName { get; set; }

		public string FullName { get; set; }

		public string LastName { get; set; }

		public DateTime LeavingDate { get; set; }

		public float RemainingDaysOfVacation { get; set; }

		public string ShortSign { get; set; }

		public int? State { get; set; }

		public SupportLevelDTO SupportLevel { get; set; }

		public bool Template1 { get; set; }

		public bool Template2 { get; set; }

		public bool Template3 { get; set; }

		public bool Template4 { get; set; }

		public float VacationEntitlement { get; set; }
	}
}
