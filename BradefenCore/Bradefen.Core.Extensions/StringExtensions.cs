using System.Linq;

namespace Bradefen.Core.Extensions {
	/// <summary>
	/// Text helpers.
	/// </summary>
	public static class StringExtensions {
		/// <summary>
		/// Whether the text is an RTF document (it opens with {\rtf).
		/// </summary>
		public static string JoinWithSeparator(this global::System.Collections.Generic.IEnumerable<string> values, string separator) {
			return string.Join(separator, values);
		}

		public static bool IsRtf(this string text) {
			return text != null && text.TrimStart().StartsWith(@"{\rtf");
		}

		/// <summary>
		/// The characters that a Windows file name may not hold (the same on every platform the client runs on).
		/// </summary>
		static readonly char[] InvalidFileNameCharacters = "\"<>|:*?\\/".Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

		/// <summary>
		/// The text without the characters that a file name may not hold.
		/// </summary>
		public static string TrimInvalidPathCharacters(this string text) {
			if (text == null) {
				return null;
			}
			return new string(text.Where(c => !InvalidFileNameCharacters.Contains(c)).ToArray());
		}

		/// <summary>
		/// The text cut to at most maxLength characters.
		/// </summary>
		public static string Truncate(this string text, int maxLength) {
			if (text == null || text.Length <= maxLength) {
				return text;
			}
			return text.Substring(0, maxLength);
		}
	}
}
