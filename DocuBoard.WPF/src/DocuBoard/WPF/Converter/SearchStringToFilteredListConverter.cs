/*
 * Filters a list for a search text; the values are the source list, the search text and the name
 * of the item property to search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    public class SearchStringToFilteredListConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values[0] is not IEnumerable || values[1] is not string || values[2] is not string)
            {
                // If any value has the wrong type, the original list comes back unfiltered.
                return values[0];
            }

            var origList = (IEnumerable)values[0];
            var searchString = (string)values[1];
            var nameOfTheProperty = (string)values[2];

            List<object> newList = new List<object>();

            foreach (var item in origList)
            {
                // This is a case-insensitive substring test by reflection. An empty search text
                // keeps every item. Items without the property, or with a null or non-string
                // value, are also kept, because ?? 0 passes the test.
                if (((item.GetType().GetProperty(nameOfTheProperty)?.GetValue(item) as string)?.IndexOf(searchString, StringComparison.InvariantCultureIgnoreCase) ?? 0) >= 0)
                {
                    newList.Add(item);
                }
            }

            return newList;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
