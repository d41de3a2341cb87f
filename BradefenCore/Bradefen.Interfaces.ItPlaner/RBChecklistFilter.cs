namespace Bradefen.Interfaces.ItPlaner {
	public class RBChecklistFilter {
	}
}
