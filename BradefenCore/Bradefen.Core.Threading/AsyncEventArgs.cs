namespace Bradefen.Core.Threading {
	public class AsyncEventArgs {
	}
}
