namespace Bradefen.Core.Utils {
	public static class ProcessHelper {
	}
}
