using System;
using System.Collections;
using System.Windows;
using System.Windows.Data;

namespace BrimeVanDeviceTree.ContentControls.Converter
{
    /// <summary>
    /// This converter converts a null or a empty value to visibility. 
    /// Return Visibility.Visible for null or empty collection/string
    /// Return collapsed or hidden if the object is not null and has a value
    /// </summary>
    public class NullOrEmptyToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Inverse. If true than the value will be inverted. Null has the value collapsed or hidden.
        /// </summary>
        public bool Inverse { get; set; }

        public bool UseHidden { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, a blank or whitespace string and an empty ICollection all count as empty.
            var isNull = value == null;

            if (value is string && string.IsNullOrWhiteSpace((string)value))
            {
                isNull = true;
            }

            if (value is ICollection collection)
            {
                if (collection.Count == 0) isNull = true;
            }

            // Inverse flips the result, so empty values are hidden and filled ones shown.
            if (this.Inverse)
            {
                isNull = !isNull;
            }


            // Hidden keeps the element's layout space; Collapsed removes it.
            if (this.UseHidden)
            {
                return isNull ? Visibility.Visible : Visibility.Hidden;
            }

            return isNull ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
