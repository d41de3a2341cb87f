using Bradefen.Core;
using DevExpress.Xpf.Editors;

namespace Bradefen.Controls.Extensions
{
	/// <summary>
	/// Extensions for the TextEdit
	/// </summary>
	public static class TextEditExtensions
	{
		/// <summary>
		/// Inserts the text at the current cursor position and adds the selected text length to the added text
		/// </summary>
		public static void InsertText(this TextEdit self, string text)
		{
			Guard.NotNull(self, nameof(self));
			Guard.NotNullOrWhiteSpace(text, nameof(text));

			// With no text yet the selection is meaningless, so the text is set and the caret
			// placed at its end.
			if (string.IsNullOrEmpty(self.Text))
			{
				self.Text = text;
				self.SelectionStart = text.Length;
				return;
			}

			var start = self.SelectionStart;
			var length = self.SelectionLength;

			var before = self.Text.Substring(0, start);
			// The selected text is replaced by the insertion, not kept.
			var end = self.Text.Substring(start + length);

			self.Text = before + text + end;

			// The caret lands right after the inserted text.
			self.SelectionStart = (before + text).Length;
		}
	}
}
