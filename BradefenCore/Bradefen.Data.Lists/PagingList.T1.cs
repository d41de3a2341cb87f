namespace Bradefen.Data.Lists {
	public class PagingList<T> {
	}
}
