/*
 * Converts between bool text and a bool for bindings: Convert parses a string with bool.TryParse,
 * so "True" or "false" in any letter case give a bool, while null, non-string or unparsable input
 * gives null. ConvertBack turns a bool into "True" or "False".
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Converter
{
    public class StringBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool result;

            var s = value as string;

            if (!bool.TryParse(s, out result))
            {
                return null;
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-bool value makes this null, which returns null instead of text.
            var b = value as bool?;

            if (!b.HasValue)
            {
                return null;
            }

            return b.Value.ToString();
        }
    }
}
