namespace Bradefen.Data.WebServices.CustomerPortal.Grid {
	/// <summary>One condition of a grid request: the column and the value it is searched for.</summary>
	public class SearchCriterion {
		public string ColumnName { get; set; }

		public string SearchCriterionPropertyName { get; set; }

		public string SearchCriterionPropertyValue { get; set; }

		public string SearchText { get; set; }
	}
}
