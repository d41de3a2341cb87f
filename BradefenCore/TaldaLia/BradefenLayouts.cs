namespace TaldaLia {
	/// <summary>Layout keys under which the grids of the Bradefen views are stored.</summary>
	public static class BradefenLayouts {
		public const string SLICENSESVIEW = "SLicensesView";
	}
}
