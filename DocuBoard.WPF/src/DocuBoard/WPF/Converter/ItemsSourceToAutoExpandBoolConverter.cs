using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Media;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    /// <summary>
    /// Decides whether a grouped list starts expanded, from the item count and the number of
    /// distinct groups.
    /// </summary>
    public class ItemsSourceToAutoExpandBoolConverter : IValueConverter
    {
        /// <summary>
        /// Will group the items in the list to automatically expand when the item count is lower than this property
        /// </summary>
        public int AutoExpandWhenItemsLowerThan { get; set; }

        public ItemsSourceToAutoExpandBoolConverter()
        {
            // The default threshold is 16. XAML can override it through the property.
            AutoExpandWhenItemsLowerThan = 16;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use. This is optional and can be used to specify the property to group by.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var items = value as IList;
            if (items == null) return false;
            var groupingProperty = parameter as string;
            var  groupingProperties = new HashSet<object>();
            if (groupingProperty != null)
            {
                foreach (var item in items)
                {
                    // If the property is missing, the ?. yields null, so all items fall into one
                    // null group.
                    var groupingValue = item.GetType().GetProperty(groupingProperty)?.GetValue(item);
                    groupingProperties.Add(groupingValue);
                }
            }

            // Each group counts as two extra rows, and the comparison includes the threshold.
            // Example: 10 items in 2 groups gives 10 + 4 = 14, which is at most 16, so the list
            // expands.
            if (items.Count + (groupingProperties.Count * 2) <= AutoExpandWhenItemsLowerThan) return true;
            // A single group always expands, however many items it holds.
            if (groupingProperties.Count == 1) return true;//Group has no diversity
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
