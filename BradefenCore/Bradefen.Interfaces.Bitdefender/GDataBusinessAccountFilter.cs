namespace Bradefen.Interfaces.Bitdefender {
	public class GDataBusinessAccountFilter {
	}
}
