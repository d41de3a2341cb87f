namespace Bradefen.Interfaces.Extensions {
	public static class ObjectExtensions {
	}
}
