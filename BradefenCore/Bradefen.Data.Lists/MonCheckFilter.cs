namespace Bradefen.Data.Lists {
	public class MonCheckFilter {
	}
}
