namespace Bradefen.Interfaces.Dalrotia {
	public enum DalrotiaPasswortProtect {
	}
}
