namespace Bradefen.Interfaces.ItPlaner {
	public class RBChecklistWorkplanFilter {
	}
}
