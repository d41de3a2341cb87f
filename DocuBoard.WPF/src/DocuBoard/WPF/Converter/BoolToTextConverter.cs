/*
 * Turns a nullable bool into display text and back. Null gives a separate localized text, false
 * gives FalseText and true gives TrueText, with localized defaults set in the constructor.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Converter
{
	public class BoolToTextConverter : IValueConverter
	{
		public BoolToTextConverter()
		{
			TrueText = LocalizedStrings.Keine_Informationen_verfügbar;
			FalseText = LocalizedStrings.Siehe_Website;
		}

		public string TrueText { get; set; }
		public string FalseText { get; set; }

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var val = value as bool?;
			if (val == null)
				return LocalizedStrings.BoolToTextConverter_Convert_Nicht_geprüft;

			if (!val.Value)
				return FalseText;

			return TrueText;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var strVal = value as string;
			if (strVal == null)
				return null;

			// Any other string, including FalseText and the text shown for null, converts back to
			// false.
			if (strVal == TrueText)
				return true;
			else
				return false;
		}
    }
}
