namespace Bradefen.BusinessLogic.Administration.Employees {
	public class EmployeeFilter {
		public int EmployeeNumber { get; set; }

		public bool IncludeNotCommencementedEmployees { get; set; }

		public bool IncludeRetiredEmployees { get; set; }

		public bool OnlyActive { get; set; }
	}
}
