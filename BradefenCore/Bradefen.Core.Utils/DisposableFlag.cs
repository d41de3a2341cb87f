using System;

namespace Bradefen.Core.Utils {
	/// <summary>
	/// A flag that is set for the lifetime of a using block: SetFlag sets it and the returned object
	/// clears it again on Dispose. Nested blocks keep it set until the outermost one ends.
	/// </summary>
	public class DisposableFlag {
		int _depth;

		public bool Value => _depth > 0;

		public IDisposable SetFlag() {
			_depth++;
			return new DisposableAction(() => _depth--);
		}

		/// <summary>
		/// Reports true to onValueChanged now and false when the returned object is disposed.
		/// </summary>
		public static IDisposable Set(Action<bool> onValueChanged) {
			onValueChanged(true);
			return new DisposableAction(() => onValueChanged(false));
		}

		public static implicit operator bool(DisposableFlag flag) => flag.Value;
	}
}
