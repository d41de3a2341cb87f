namespace Bradefen.Interfaces.ChecklistArea {
	public class RBChecklistVirtualObjectFilter {
	}
}
