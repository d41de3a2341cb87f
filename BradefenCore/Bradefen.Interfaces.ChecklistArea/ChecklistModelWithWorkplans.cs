namespace Bradefen.Interfaces.ChecklistArea {
	public class ChecklistModelWithWorkplans {
	}
}
