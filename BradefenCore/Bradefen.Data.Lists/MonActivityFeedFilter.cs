namespace Bradefen.Data.Lists {
	public class MonActivityFeedFilter {
	}
}
