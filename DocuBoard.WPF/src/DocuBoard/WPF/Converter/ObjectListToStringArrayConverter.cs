/*
 * Passes values through unchanged toward the target, and back toward the source turns a
 * List<object> into a string array, with null giving an empty array.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    public class ObjectListToStringArrayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var objectList = (List<object>)value;
            if (objectList == null)
            {
                return Array.Empty<string>();
            }

            // Each item is cast, not formatted: null items stay null, and any item that is not a
            // string throws InvalidCastException.
            var stringArray = objectList.Select(f => (string)f).ToArray();

            return stringArray;
        }
    }
}
