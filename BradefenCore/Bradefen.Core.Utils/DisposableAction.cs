using System;

namespace Bradefen.Core.Utils {
	public class DisposableAction {
		public DisposableAction(Action value) {
		}
	}
}
