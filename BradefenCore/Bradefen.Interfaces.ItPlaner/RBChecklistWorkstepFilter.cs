namespace Bradefen.Interfaces.ItPlaner {
	public class RBChecklistWorkstepFilter {
	}
}
