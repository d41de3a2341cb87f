namespace Bradefen.Data.WebServices.Merchandise.MaterialGroups {
	/// <summary>
	/// Special use of an employee's service article: 10 travel there (Anfahrt), 11 travel back (Abfahrt).
	/// </summary>
	public enum EmployeeSpecialArticleKind {
		Arrival = 10,
		Departure = 11
	}
}
