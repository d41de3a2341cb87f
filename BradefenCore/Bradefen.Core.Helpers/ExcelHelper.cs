namespace Bradefen.Core.Helpers {
	/// <summary>
	/// Spreadsheet address helpers.
	/// </summary>
	public static class ExcelHelper {
		/// <summary>
		/// The letters of a 1-based column number: 1 is "A", 26 "Z", 27 "AA".
		/// </summary>
		public static string GetColumnName(int columnNumber) {
			var name = string.Empty;
			while (columnNumber > 0) {
				var remainder = (columnNumber - 1) % 26;
				name = (char)('A' + remainder) + name;
				columnNumber = (columnNumber - 1) / 26;
			}
			return name;
		}
	}
}
