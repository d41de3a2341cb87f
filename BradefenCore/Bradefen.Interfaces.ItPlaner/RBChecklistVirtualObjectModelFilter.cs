namespace Bradefen.Interfaces.ItPlaner {
	public class RBChecklistVirtualObjectModelFilter {
	}
}
