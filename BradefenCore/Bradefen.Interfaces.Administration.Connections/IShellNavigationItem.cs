namespace Bradefen.Interfaces.Administration.Connections {
	public interface IShellNavigationItem {
	}
}
