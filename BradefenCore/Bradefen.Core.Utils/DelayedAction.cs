using System;
using System.Threading;

namespace Bradefen.Core.Utils {
	/// <summary>
	/// Runs an action once after calls to Delay have stopped for the given time; every call starts the wait anew.
	/// The action runs on the synchronization context of the last Delay call (the UI thread where it came from there).
	/// </summary>
	public class DelayedAction : IDisposable {
		readonly Action _action;
		readonly object _lock = new object();
		Timer _timer;
		SynchronizationContext _context;

		public DelayedAction(Action action) {
			_action = action ?? throw new ArgumentNullException(nameof(action));
		}

		public void Delay(TimeSpan delay) {
			lock (_lock) {
				_context = SynchronizationContext.Current;
				_timer?.Dispose();
				_timer = new Timer(Elapsed, null, delay, Timeout.InfiniteTimeSpan);
			}
		}

		void Elapsed(object state) {
			SynchronizationContext context;
			lock (_lock) {
				_timer?.Dispose();
				_timer = null;
				context = _context;
			}
			if (context != null) {
				context.Post(_ => _action(), null);
			} else {
				_action();
			}
		}

		public void Dispose() {
			lock (_lock) {
				_timer?.Dispose();
				_timer = null;
			}
		}
	}
}
