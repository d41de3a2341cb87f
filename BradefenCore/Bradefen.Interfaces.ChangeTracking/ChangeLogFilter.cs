namespace Bradefen.Interfaces.ChangeTracking {
	public class ChangeLogFilter {
	}
}
