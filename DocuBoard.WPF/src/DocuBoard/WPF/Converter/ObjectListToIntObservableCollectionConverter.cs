/*
 * Passes values through unchanged toward the target, and back toward the source turns a
 * List<object> into an ObservableCollection<int>.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Bradefen.Core.Extensions;

namespace DocuBoard.WPF.Converter
{
    public class ObjectListToIntObservableCollectionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value gives an empty collection; a value of any other type throws
            // InvalidCastException here.
            var objectList = (List<object>)value;
            if (objectList == null)
            {
                return new ObservableCollection<int>();
            }

            // Convert.ToInt32 parses strings and rounds fractions, e.g. "7" becomes 7 and 3.6
            // becomes 4; an item it cannot convert throws.
            var intObjects = objectList
                            .Select(System.Convert.ToInt32)
                            .ToObservableCollection();

            return intObjects;
        }
    }
}
