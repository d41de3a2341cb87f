namespace Bradefen.Data.WebServices.ChangeTracking {
	public class ChangeLogDTO {
	}
}
