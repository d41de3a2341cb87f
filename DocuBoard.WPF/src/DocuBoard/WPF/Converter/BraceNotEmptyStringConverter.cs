/*
 * One-way converter that puts a string in parentheses after an optional prefix, or shows a
 * localized placeholder for null, empty or whitespace input. For example, Präfix "Ver " and "1.2"
 * give "Ver ( 1.2 )".
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Converter
{
    public class BraceNotEmptyStringConverter : IValueConverter
    {
        public string Präfix { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var str = (string) value;
            if (string.IsNullOrWhiteSpace(str))
            {
                return LocalizedStrings.Keine_Informationen_verfügbar;
            }

            return Präfix + @"( " + str + @" )";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
