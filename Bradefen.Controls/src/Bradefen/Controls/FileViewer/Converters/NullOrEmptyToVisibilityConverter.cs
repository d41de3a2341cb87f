/*
 * Maps a value to Visibility based on whether it counts as empty. An empty value gives Visible. A
 * non-empty value gives Collapsed, or Hidden when UseHidden is set. Inverse flips the test first.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Bradefen.Controls.FileViewer.Converters
{
    public class NullOrEmptyToVisibilityConverter : IValueConverter
    {
        public bool Inverse { get; set; }
        public bool UseHidden { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            // Only null, the int 0, a null or whitespace string and an ICollection with no items
            // count as empty. A long 0 or a lazy IEnumerable counts as non-empty.
            bool empty = value == null;
            switch (value)
            {
                case int intValue when intValue == 0:
                    empty = true;
                    break;
                case string stringValue when string.IsNullOrWhiteSpace(stringValue):
                    empty = true;
                    break;
                case ICollection collection when collection.Count == 0:
                    empty = true;
                    break;
            }

            // Example: with "" the value is empty, giving Visible. With Inverse set, the same
            // value gives Collapsed.
            if (Inverse)
            {
                empty = !empty;
            }

            if (UseHidden)
            {
                return !empty ? Visibility.Hidden : Visibility.Visible;
            }

            return !empty ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            throw new NotImplementedException();
        }
    }
}
