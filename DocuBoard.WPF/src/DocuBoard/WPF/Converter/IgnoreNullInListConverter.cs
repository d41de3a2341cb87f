using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Caliburn.Micro;
using DocuBoard.WPF.Converter;

namespace DocuBoard.WPF.Converter
{
    /// <summary>
    /// Returns a new BindableCollection holding the source items without nulls. An observable
    /// source is mirrored as it changes.
    /// </summary>
    public class IgnoreNullInListConverter : IValueConverter
    {
        #region Implementation of IValueConverter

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
            var converted = new BindableCollection<object>();

            // The handler closes over converted, so every later change to the source rebuilds the
            // whole copy, not just the changed items.
            if (value is INotifyCollectionChanged)
            {
                var inpc = (INotifyCollectionChanged)value;
                inpc.CollectionChanged += (s, e) =>
                {
                    // The sender is the source collection. It is re-read in full and filtered
                    // again.
                    var newColl = (s as IEnumerable).Cast<object>().Where(f => f != null);
                    converted.Clear();
                    converted.AddRange(newColl);
                };
            }
            // The first fill happens after subscribing. A null value yields an empty collection.
            foreach (var item in (IEnumerable)value ?? Enumerable.Empty<object>())
            {
                if (item == null) continue;
                converted.Add(item);
            }

            return converted;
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
            throw new NotSupportedException();
        }

        #endregion
    }
}
