namespace Bradefen.Host.Client.ExtensionMethods {
	public static class ObjectExtensions {
	}
}
