using System;

namespace Bradefen.Core.Utils {
	/// <summary>
	/// A flag that is set for the lifetime of a using block.
	/// </summary>
	public class DisposableFlag {
		public bool Value { get; private set; }

		public IDisposable SetFlag() {
			Value = true;
			return new DisposableAction(() => Value = false);
		}

		/// <summary>
		/// Passes true to the setter now and false when the result is disposed.
		/// </summary>
		public static IDisposable Set(Action<bool> setter) {
			setter(true);
			return new DisposableAction(() => setter(false));
		}

		public static implicit operator bool(DisposableFlag flag) => flag.Value;
	}
}
