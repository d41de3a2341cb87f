namespace Bradefen.Interfaces.Dalrotia {
	public enum DalrotiaSchedulerGuiModeEnum {
	}
}
