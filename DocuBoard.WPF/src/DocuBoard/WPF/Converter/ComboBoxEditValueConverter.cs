/*
 * Passes values through unchanged to the editor. On the way back, it copies the edited items into
 * a new ObservableCollection of ItemType, so the source property receives a strongly typed
 * collection. ItemType must be set before ConvertBack runs, because even the null path builds the
 * collection type from it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Converter
{
    public class ComboBoxEditValueConverter : IValueConverter
    {
        public Type ItemType { get; set; }

        public bool EmptyCollectionInsteadOfNull { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var observableCollectionType = typeof(ObservableCollection<>).MakeGenericType(ItemType);
            // With no value the result is null, or an empty collection when
            // EmptyCollectionInsteadOfNull is set.
            if (value == null)
            {
                if (!EmptyCollectionInsteadOfNull)
                {
                    return null;
                }

                return Activator.CreateInstance(observableCollectionType);
            }

            // Cast<T> and ToList<T> are closed over ItemType at run time, because the item type is
            // only known as a Type value.
            var castMethodForList = typeof(Enumerable).GetMethod(nameof(Enumerable.Cast))?.MakeGenericMethod(ItemType);
            var toListMethod = typeof(Enumerable).GetMethod(nameof(Enumerable.ToList))?.MakeGenericMethod(ItemType);

            var enumerableValues = (IEnumerable<object>)value;
            var enumerableValue = castMethodForList?.Invoke(null, new object[] { enumerableValues.EmptyIfNull() });
            var enumerableValueToList = toListMethod?.Invoke(null, new object[] { enumerableValue });

            return Activator.CreateInstance(observableCollectionType, enumerableValueToList);
        }
    }
}
