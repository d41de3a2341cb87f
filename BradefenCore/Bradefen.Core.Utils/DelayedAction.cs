using System;

namespace Bradefen.Core.Utils {
	public class DelayedAction {
		public DelayedAction(Action parseImprint) {
		}
	}
}
