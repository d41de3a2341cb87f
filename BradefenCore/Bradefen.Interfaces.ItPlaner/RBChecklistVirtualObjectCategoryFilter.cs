namespace Bradefen.Interfaces.ItPlaner {
	public class RBChecklistVirtualObjectCategoryFilter {
	}
}
