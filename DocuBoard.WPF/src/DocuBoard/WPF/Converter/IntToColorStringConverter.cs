using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Converter
{
    /// <summary>
    /// Shows an int as a string starting with "#". ConvertBack reads that text back as a hex
    /// int; text without "#" is read as a decimal int.
    /// </summary>
    public class IntToColorStringConverter : IValueConverter
    {
        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var intValue = value as int?;
            // A non-int value produces a localized "not convertible" text instead of a colour.
            if (intValue == null) return LocalizedStrings.IntToColorStringConverter_Nicht_konvertierbar;
            return string.Format("#{0:X6}", intValue.Value);
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var colorString = value.ToString();
            try
            {
                var newInt = 0;
                // TryParse does not throw. Unparsable text leaves newInt at 0.
                if (colorString.StartsWith("#"))
                    int.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out newInt);
                else
                    int.TryParse(colorString, out newInt);
                return newInt;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
