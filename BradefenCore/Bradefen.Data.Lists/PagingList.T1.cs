namespace Bradefen.Data.Lists {
	public class PagingList<T> {
		public int Count { get; set; }

		public int PageCount { get; set; }

		public global::System.Collections.Generic.List<T> Result { get; set; }
	}
}
