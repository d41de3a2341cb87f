using System;
using System.Diagnostics;

namespace Bradefen.Core.Logging {
	/// <summary>
	/// Writes caught exceptions to the trace listeners of the process.
	/// </summary>
	public sealed class ExceptionHelper {
		public static ExceptionHelper Instance { get; } = new ExceptionHelper();

		private ExceptionHelper() {
		}

		public void LogException(Exception exception) {
			Trace.TraceError(exception?.ToString());
		}
	}
}
