using Bradefen.Core.Extensions;
using Bradefen.Core.Helpers;
using Bradefen.Data.WebServices.Mail;
using DevExpress.BarCodes;
using DevExpress.XtraRichEdit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.XtraRichEdit.API.Native;
using Bradefen.Controls.Common;

namespace Bradefen.Controls.Extensions
{
	/// <summary>
	/// Provides extension methods for the <see cref="string"/> class.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// Index where the occurence
		/// </summary>
		/// <param name="self"></param>
		/// <param name="value">value to found</param>
		/// <param name="occurence"></param>
		/// <returns></returns>
		public static int IndexOfOccurence(this string self, string value, int occurence)
		{
			// Each search starts one past the previous hit, beginning at index 0;
			// returns -1 once occurrences run out.
			var index = -1;
			for (var i = 0; i < occurence; i++)
			{
				index = self.IndexOf(value, index + 1, StringComparison.Ordinal);
				if (index < 0)
				{
					break;
				}
			}

			return index;
		}

		/// <summary>
		/// Determines the pixel-width of the string using the current Typeface of a given TextBlock.
		/// </summary>
		/// <param name="self">The string itself.</param>
		/// <param name="parentTextBlock">The textblock containing the string used for measuring (one location to solve all align-errors).</param>
		/// <returns>The width of the string.</returns>
		public static Size MeasureString(this string self, TextBlock parentTextBlock)
		{
			// Measures with the text block's font but the current culture and left-to-right flow,
			// ignoring the block's own settings.
			var formattedText = new FormattedText(
				self,
				global::System.Globalization.CultureInfo.CurrentCulture,
				FlowDirection.LeftToRight,
				new Typeface(
					parentTextBlock.FontFamily,
					parentTextBlock.FontStyle,
					parentTextBlock.FontWeight,
					parentTextBlock.FontStretch
					),
				parentTextBlock.FontSize,
				Brushes.Black,
				new NumberSubstitution()
				);

			return new Size(formattedText.Width, formattedText.Height);
		}
		/// <returns><c>true</c> if the string looks empty - no text only whitespaces and html tags; otherwise <c>false</c></returns>
		public static bool IsEmptyHtml(this string self)
		{
			var server = new RichEditDocumentServer();
			server.HtmlText = self;
			// Tags and markup give no plain text, so markup-only HTML counts as empty.
			return string.IsNullOrWhiteSpace(server.Text);
		}

		/// <summary>
		/// Turn's a rtf string into a plain text string.
		/// </summary>
		/// <exception cref="ArgumentException"><paramref name="self"/> is no RTF string.</exception>
		public static string RtfToPlainText(this string self)
		{
			if (!self.IsRtf())
			{
				// Non-RTF input throws instead of being returned as plain text.
				throw new ArgumentException();
			}

			var server = new RichEditDocumentServer();
			server.RtfText = self;
			return server.Text;
		}

		/// <summary>
		/// Converts html text to plain text.
		/// </summary>
		/// <param name="self">The text to convert.</param>
		/// <returns>The text as plain text.</returns>
		public static string HtmlToPlainText(this string self)
		{
			return new RichEditDocumentServer { HtmlText = self }.Text;
		}

		/// <summary>
		/// Removes the rtf theme data.
		/// </summary>
		public static string RemoveThemeDataRTF(this string self)
		{
			if (self == null)
			{
				return null;
			}

			// Theme data blocks are hex payloads; removing them leaves visible content and
			// formatting intact.
			return _noRtfTheme.Replace(self, string.Empty);
		}

		/// <summary>
		/// Compare two RTF Strings - including all invisible rtf formatting
		/// </summary>
		/// <param name="self">first rtf string</param>
		/// <param name="rtfToCompare">second rtf string</param>
		/// <returns><c>true</c> if the rtf strings are equal including all invisible rtf formatting; otherwise <c>false</c></returns>
		public static bool IsEqualRtf(this string self, string rtfToCompare)
		{
			using (var server = new RichEditDocumentServer())
			{
				using (var server2 = new RichEditDocumentServer())
				{
					// Both texts go through the same RTF round trip so equivalent markup compares
					// equal regardless of source formatting.
					server.RtfText = self;
					server2.RtfText = rtfToCompare;

					// Ordinal comparison of the normalized RTF, so any formatting difference makes
					// the texts unequal.
					return server.RtfText.Equals(server2.RtfText);
				}
			}
		}


		/// <summary>
		/// If <paramref name="self"/> is no html string it will be converted using <see cref="HtmlFormatConverter"/>; otherwise it will simply be returned.
		/// If <paramref name="self"/> is empty, <see cref="string.Empty"/> will be returned.
		/// </summary>
		public static string ToHtml(this string self)
		{
			return new HtmlFormatConverter(self).Format();
		}
		/// <summary>
		/// If <paramref name="self"/> is no html string it will be converted using <see cref="HtmlFormatConverter"/> an mail settings will be appied; otherwise it will simply be returned.
		/// If <paramref name="self"/> is empty, <see cref="string.Empty"/> will be returned.
		/// </summary>
		public static string ToHtmlWithAppliedMailSettings(this string self, MailSettingsDTO settings)
		{
			return new HtmlFormatConverter(self, settings).Format();
		}

		/// <summary>
		/// Returns the given String as RTF
		/// </summary>
		/// <returns>The given String as RTF</returns>
		public static string HtmlToRtf(this string self)
		{
			var server = new RichEditDocumentServer();
			server.HtmlText = self;
			return server.RtfText;
		}

		/// <summary>
		/// Converts rtf text to a valid html string while retaining all rtf formatting.
		/// </summary>
		/// <param name="self">The rtf text to convert.</param>
		/// <returns>The converted html string.</returns>
		public static string RtfToHtml(this string self)
		{
			using (var server = new RichEditDocumentServer())
			{
				server.RtfText = self;
				return server.HtmlText;
			}
		}

		/// <summary>
		/// Returns the given String as RTF
		/// </summary>
		/// <returns>The given String as RTF</returns>
		public static string ToRtf(this string self)
		{
			var server = new RichEditDocumentServer();
			server.Text = self;
			return server.RtfText;
		}

		/// <summary>
		/// Determines whether the specified string is empty rtf.
		/// </summary>
		/// <returns><c>true</c> if the specified self is empty rtf; otherwise, <c>false</c>.</returns>
		public static bool IsEmptyRtf(this string self)
		{
			var server = new RichEditDocumentServer();
			server.RtfText = self;
			return string.IsNullOrEmpty(server.Text);
		}

		/// <summary>
		/// Converts the html to html while maintaining the rtf formatting in rtf format
		/// </summary>
		/// <param name="self">text</param>
		/// <param name="rtfText">rtftext which should be appended</param>
		/// <returns>formatted string</returns>
		public static string AppendRTFtoHTML(this string self, string rtfText)
		{
			using (var server = new RichEditDocumentServer())
			{
				server.HtmlText = self;
				// The RTF starts in a new section so its formatting does not merge with the HTML
				// part.
				server.Document.AppendSection();
				server.Document.AppendRtfText(rtfText);
				return server.HtmlText;
			}
		}

		/// <summary>
		/// Converts the string to a QR code.
		/// </summary>
		/// <param name="self">The string value to encode.</param>
		/// <returns>The barcode with the encoded value.</returns>
		public static BarCode StringToBarcode(this string self)
		{
			BarCode barcode = new BarCode();

			barcode.Symbology = DevExpress.BarCodes.Symbology.QRCode;
			barcode.CodeText = self;
			barcode.BackColor = System.Drawing.Color.White;
			barcode.ForeColor = System.Drawing.Color.Black;
			barcode.RotationAngle = 0;
			// The binary data overrides the code text as UTF-8 bytes, so non-ASCII text survives
			// in byte mode.
			barcode.CodeBinaryData = Encoding.UTF8.GetBytes(barcode.CodeText);
			barcode.Options.QRCode.CompactionMode = QRCodeCompactionMode.Byte;
			// Level H allows the most damage recovery at the cost of a larger symbol.
			barcode.Options.QRCode.ErrorLevel = DevExpress.BarCodes.QRCodeErrorLevel.H;
			barcode.Options.QRCode.ShowCodeText = false;
			barcode.DpiX = 72;
			barcode.DpiY = 72;
			barcode.Module = 2;

			return barcode;
		}

		/// <returns>
		/// <c>true</c>, if <paramref name="self"/> contains <paramref name="toCheck"/> (or if it is <paramref name="self"/> itself and <see cref="string.Empty"/> is checked.).
		/// </returns>
		public static bool ContainsIgnoreCase(this string self, string toCheck)
		{
			// A null search term is treated as empty, which every non-null string contains.
			return self.IndexOf(toCheck ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <returns>
		/// <c>true</c>, if <paramref name="self"/> contains <u>every</u> string in <paramref name="words"/> .
		/// </returns>
		public static bool ContainsAllWords(this string self, IEnumerable<string> words)
		{
			// An empty word list returns true.
			return words.All(self.ContainsIgnoreCase);
		}

		/// <summary>
		/// Matches rtf on "\{\\\*\\themedata[A-Fa-f0-9\s]*\}"
		/// </summary>
		private static readonly Regex _noRtfTheme = new Regex(
			@"{\\\*\\themedata[A-Fa-f0-9\s]*}"
		);
	}
}
