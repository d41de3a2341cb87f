namespace TaldaLia.Bradefen.WebServices.Helper {
	/// <summary>
	/// How inserted receipt items are placed at the insert position: as siblings of the item there,
	/// or as its children (Parent: the item at the position becomes their parent).
	/// </summary>
	public enum InsertArticlesMode {
		Sibling,
		Parent
	}
}
