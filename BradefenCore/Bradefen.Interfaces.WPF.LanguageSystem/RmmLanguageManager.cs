using System.Collections.Generic;

namespace Bradefen.Interfaces.WPF.LanguageSystem {
	public static class RmmLanguageManager {
		private static readonly Dictionary<ENG_RMM, string> Texts = new Dictionary<ENG_RMM, string> {
			{ ENG_RMM.SYSTEM_EVENTLOG, "System" },
			{ ENG_RMM.SYSTEM_HARD_DRIVE_C, "C:" }
		};

		public static string GetTextById(ENG_RMM id) {
			return Texts[id];
		}
	}
}
