namespace Bradefen.Interfaces.Dalrotia {
	public enum DalrotiaWin32HeuristicModeEnum {
	}
}
