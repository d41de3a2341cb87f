namespace Bradefen.Interfaces.ItPlaner {
	public class RBChecklistRessourceFilter {
	}
}
