namespace Bradefen.Interfaces.Dalrotia {
	public enum DalrotiaDaysOfTheWeekFlagEnum {
	}
}
