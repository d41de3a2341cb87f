namespace Bradefen.Interfaces.NMap {
	public class BradefenObjectKindNumeric {
	}
}
