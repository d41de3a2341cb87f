namespace Bradefen.Interfaces.SupRemo {
	public interface IShellNavigationItem {
	}
}
