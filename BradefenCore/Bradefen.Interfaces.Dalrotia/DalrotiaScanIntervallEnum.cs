namespace Bradefen.Interfaces.Dalrotia {
	public enum DalrotiaScanIntervallEnum {
	}
}
