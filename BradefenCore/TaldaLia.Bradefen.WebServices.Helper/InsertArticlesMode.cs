namespace TaldaLia.Bradefen.WebServices.Helper {
	/// <summary>
	/// How inserted receipt items are placed at the insert position: as they are (Sibling), or under the
	/// parent of the item there (Parent).
	/// </summary>
	public enum InsertArticlesMode {
		Sibling,
		Parent
	}
}
