using System.Collections.Generic;

namespace Bradefen.Data.WebServices.CustomerPortal {
	public static class CAStringConstants {
		/// <summary>The KB article ids as one argument, separated by ';' as update KB fields store them.</summary>
		public static string CreateKBArticleArgument(IEnumerable<string> kbArticleIds) {
			return string.Join(";", kbArticleIds);
		}
	}
}
