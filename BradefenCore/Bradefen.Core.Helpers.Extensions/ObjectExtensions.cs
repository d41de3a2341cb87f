namespace Bradefen.Core.Helpers.Extensions {
	public static class ObjectExtensions {
	}
}
