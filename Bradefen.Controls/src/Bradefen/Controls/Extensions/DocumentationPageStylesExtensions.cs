/*
 * Turns stored documentation style settings into DevExpress Word formatting values. ToWordDocStyle
 * builds a WordDocStyle from a table style DTO and routes its parts through three converters: the
 * private border line style switch, Enum.TryParse for the header mode, and ArgbStringToColor for
 * both colors. ToUnderlineType maps paragraph underline values one to one by member name. Input
 * that cannot be converted never throws here; it falls back to Single for underline and border
 * style, to default(WordDocTableHeaderMode) for the mode and to Silver for colors. The class keeps
 * no state, so the methods can be called in any order.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;
using Bradefen.Controls.WordProcessing;
using Bradefen.Interfaces.DocuBoard.Documentation;
using DevExpress.XtraRichEdit.API.Native;
using System;
using System.Drawing;

namespace Bradefen.Controls.Extensions
{
	/// <summary>
	/// Extension methods for <see cref="DocumentationPagesTableStyleDTO"/>.
	/// </summary>
	public static class DocumentationPageStylesExtensions
	{
		/// <summary>
		/// Converts the specified documentation page table style DTO to a WordDocStyle object.
		/// </summary>
		/// <param name="tableStyleDto">The documentation page table style DTO to convert.</param>
		/// <returns>A WordDocStyle object representing the converted table style.</returns>
		public static WordDocStyle ToWordDocStyle(this DocumentationPagesTableStyleDTO tableStyleDto)
		{
			// A null tableStyleDto throws NullReferenceException on the first property read. The
			// header mode text is parsed case-sensitively and also accepts numeric text, so "1"
			// parses even if no member has that value, while null, empty or a differently cased
			// name such as a lowercase member name falls back to default(WordDocTableHeaderMode).
			return new WordDocStyle()
			{
				StyleName = tableStyleDto.TableStyleName,
				TableBorderColor = ArgbStringToColor(tableStyleDto.TableBorderColor),
				TableBorderLineStyle = tableStyleDto.TableBorderLineStyle.ToTableBorderLineStyle(),
				Mode = Enum.TryParse<WordDocTableHeaderMode>(tableStyleDto.TableHeaderMode, out WordDocTableHeaderMode mode) ? mode : default(WordDocTableHeaderMode),
				TableHeaderBackgroundColor = ArgbStringToColor(tableStyleDto.TableHeaderBackgroundColor),
				TableHeaderBold = tableStyleDto.TableHeaderBold
			};
		}

		/// <summary>
		/// Converts a DocumentationParagraphUnderlineType to the corresponding UnderlineType value in Word.
		/// </summary>
		/// <param name="paragraphUnderlineType">The DocumentationParagraphUnderlineType to convert.</param>
		/// <returns>The corresponding UnderlineType value.</returns>
		public static UnderlineType ToUnderlineType(this DocumentationParagraphUnderlineType paragraphUnderlineType)
		{
			// Each case returns the UnderlineType member with the same name, so
			// DocumentationParagraphUnderlineType.Wave gives UnderlineType.Wave; a member added to
			// the source enum without a case here ends up in the default branch.
			switch (paragraphUnderlineType)
			{
				case DocumentationParagraphUnderlineType.None:
					{
						return UnderlineType.None;
					}
				case DocumentationParagraphUnderlineType.Single:
					{
						return UnderlineType.Single;
					}
				case DocumentationParagraphUnderlineType.Dotted:
					{
						return UnderlineType.Dotted;
					}
				case DocumentationParagraphUnderlineType.Dashed:
					{
						return UnderlineType.Dashed;
					}
				case DocumentationParagraphUnderlineType.DashDotted:
					{
						return UnderlineType.DashDotted;
					}
				case DocumentationParagraphUnderlineType.DashDotDotted:
					{
						return UnderlineType.DashDotDotted;
					}
				case DocumentationParagraphUnderlineType.Double:
					{
						return UnderlineType.Double;
					}
				case DocumentationParagraphUnderlineType.HeavyWave:
					{
						return UnderlineType.HeavyWave;
					}
				case DocumentationParagraphUnderlineType.LongDashed:
					{
						return UnderlineType.LongDashed;
					}
				case DocumentationParagraphUnderlineType.ThickSingle:
					{
						return UnderlineType.ThickSingle;
					}
				case DocumentationParagraphUnderlineType.ThickDotted:
					{
						return UnderlineType.ThickDotted;
					}
				case DocumentationParagraphUnderlineType.ThickDashed:
					{
						return UnderlineType.ThickDashed;
					}
				case DocumentationParagraphUnderlineType.ThickDashDotted:
					{
						return UnderlineType.ThickDashDotted;
					}
				case DocumentationParagraphUnderlineType.ThickDashDotDotted:
					{
						return UnderlineType.ThickDashDotDotted;
					}
				case DocumentationParagraphUnderlineType.ThickLongDashed:
					{
						return UnderlineType.ThickLongDashed;
					}
				case DocumentationParagraphUnderlineType.DoubleWave:
					{
						return UnderlineType.DoubleWave;
					}
				case DocumentationParagraphUnderlineType.Wave:
					{
						return UnderlineType.Wave;
					}
				case DocumentationParagraphUnderlineType.DashSmallGap:
					{
						return UnderlineType.DashSmallGap;
					}
				// The fallback is Single rather than None, so an unmapped value still produces a
				// visible underline.
				default:
					{
						return UnderlineType.Single;
					}
			}
		}

		/// <summary>
		/// Converts a <see cref="DocumentationTableBorderLineStyle"/> value to a <see cref="TableBorderLineStyle"/> value.
		/// </summary>
		/// <param name="documentationTableBorderLineStyle">The <see cref="DocumentationTableBorderLineStyle"/> value to convert.</param>
		/// <returns>The converted <see cref="TableBorderLineStyle"/> value.</returns>
		private static TableBorderLineStyle ToTableBorderLineStyle(this DocumentationTableBorderLineStyle documentationTableBorderLineStyle)
		{
			// Nil and None are separate members on both sides and are kept apart, so each maps to
			// its own counterpart instead of being merged.
			switch (documentationTableBorderLineStyle)
			{
				case DocumentationTableBorderLineStyle.Nil:
					{
						return TableBorderLineStyle.Nil;
					}
				case DocumentationTableBorderLineStyle.None:
					{
						return TableBorderLineStyle.None;
					}
				case DocumentationTableBorderLineStyle.Single:
					{
						return TableBorderLineStyle.Single;
					}
				case DocumentationTableBorderLineStyle.Thick:
					{
						return TableBorderLineStyle.Thick;
					}
				case DocumentationTableBorderLineStyle.Double:
					{
						return TableBorderLineStyle.Double;
					}
				case DocumentationTableBorderLineStyle.Dotted:
					{
						return TableBorderLineStyle.Dotted;
					}
				case DocumentationTableBorderLineStyle.Dashed:
					{
						return TableBorderLineStyle.Dashed;
					}
				case DocumentationTableBorderLineStyle.DotDash:
					{
						return TableBorderLineStyle.DotDash;
					}
				case DocumentationTableBorderLineStyle.DotDotDash:
					{
						return TableBorderLineStyle.DotDotDash;
					}
				case DocumentationTableBorderLineStyle.Triple:
					{
						return TableBorderLineStyle.Triple;
					}
				case DocumentationTableBorderLineStyle.ThinThickSmallGap:
					{
						return TableBorderLineStyle.ThinThickSmallGap;
					}
				case DocumentationTableBorderLineStyle.ThickThinSmallGap:
					{
						return TableBorderLineStyle.ThickThinSmallGap;
					}
				case DocumentationTableBorderLineStyle.ThinThickThinSmallGap:
					{
						return TableBorderLineStyle.ThinThickThinSmallGap;
					}
				case DocumentationTableBorderLineStyle.ThinThickMediumGap:
					{
						return TableBorderLineStyle.ThinThickMediumGap;
					}
				case DocumentationTableBorderLineStyle.ThickThinMediumGap:
					{
						return TableBorderLineStyle.ThickThinMediumGap;
					}
				case DocumentationTableBorderLineStyle.ThinThickThinMediumGap:
					{
						return TableBorderLineStyle.ThinThickThinMediumGap;
					}
				case DocumentationTableBorderLineStyle.ThinThickLargeGap:
					{
						return TableBorderLineStyle.ThinThickLargeGap;
					}
				case DocumentationTableBorderLineStyle.ThickThinLargeGap:
					{
						return TableBorderLineStyle.ThickThinLargeGap;
					}
				case DocumentationTableBorderLineStyle.ThinThickThinLargeGap:
					{
						return TableBorderLineStyle.ThinThickThinLargeGap;
					}
				case DocumentationTableBorderLineStyle.Wave:
					{
						return TableBorderLineStyle.Wave;
					}
				case DocumentationTableBorderLineStyle.DoubleWave:
					{
						return TableBorderLineStyle.DoubleWave;
					}
				case DocumentationTableBorderLineStyle.DashSmallGap:
					{
						return TableBorderLineStyle.DashSmallGap;
					}
				case DocumentationTableBorderLineStyle.DashDotStroked:
					{
						return TableBorderLineStyle.DashDotStroked;
					}
				case DocumentationTableBorderLineStyle.ThreeDEmboss:
					{
						return TableBorderLineStyle.ThreeDEmboss;
					}
				case DocumentationTableBorderLineStyle.ThreeDEngrave:
					{
						return TableBorderLineStyle.ThreeDEngrave;
					}
				case DocumentationTableBorderLineStyle.Outset:
					{
						return TableBorderLineStyle.Outset;
					}
				case DocumentationTableBorderLineStyle.Inset:
					{
						return TableBorderLineStyle.Inset;
					}
				// Unknown or newly added border styles fall back to a plain single line, so the
				// table keeps a visible border.
				default:
					{
						return TableBorderLineStyle.Single;
					}
			}
		}

		/// <summary>
		/// Converts an ARGB string to a color.
		/// </summary>
		/// <param name="argbString">The ARGB string to convert.</param>
		/// <returns>The color represented by the ARGB string.</returns>
		private static Color ArgbStringToColor(string argbString)
		{
			// int.TryParse with no style argument reads only signed decimal integers, so the color
			// must be the packed 32-bit value written in decimal; opaque red 0xFFFF0000 must
			// arrive as "-65536".
			if (!int.TryParse(argbString, out int argb))
			{
				// Null, empty, hex text such as "FFFF0000" and the unsigned decimal form
				// "4294901760", which exceeds int.MaxValue, all fail to parse and give Silver.
				return Color.Silver;
			}

			// FromArgb takes the high byte as alpha, so a small positive value like "255" yields
			// 0x000000FF: blue 255 with alpha 0, which is fully transparent.
			return Color.FromArgb(argb);
		}
	}
}
