namespace Bradefen.BusinessLogic.Administration.Company {
	public class BranchFilter {
		public bool IncludeHeadquarter { get; set; }

		public int Status { get; set; }
	}
}
