namespace Bradefen.Core {
	public class Globals {
	}
}
