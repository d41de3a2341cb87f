namespace Bradefen.Core {
	public static class Guard {
	}
}
