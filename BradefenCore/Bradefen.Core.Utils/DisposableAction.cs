using System;
using System.Threading;

namespace Bradefen.Core.Utils {
	/// <summary>
	/// Runs the given action when it is disposed, once, however often Dispose is called.
	/// </summary>
	public class DisposableAction : IDisposable {
		Action _action;

		public DisposableAction(Action action) {
			_action = action ?? throw new ArgumentNullException(nameof(action));
		}

		public void Dispose() {
			Interlocked.Exchange(ref _action, null)?.Invoke();
		}
	}
}
