namespace Bradefen.Interfaces.ChangeTracking {
	public class ChangeLogDTO {
	}
}
