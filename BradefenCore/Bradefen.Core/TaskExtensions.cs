namespace Bradefen.Core {
	public static class TaskExtensions {
	}
}
