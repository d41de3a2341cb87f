namespace Bradefen.Interfaces.Dalrotia {
	public enum DalrotiaBlockWebCategoryType {
		Y,
		Z,
		W
	}
}
