namespace Bradefen.Interfaces.ItPlaner {
	public class RBChecklistWorkplanAssignmentObjectFilter {
	}
}
