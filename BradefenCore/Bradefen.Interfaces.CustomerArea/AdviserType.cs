namespace Bradefen.Interfaces.CustomerArea {
	public enum AdviserType {
		INTERNET
	}
}
