/*
 * Converter for a multi-select combo box. Convert passes the value through unchanged. ConvertBack
 * turns the selection into an ObservableCollection of ItemType through reflection, because
 * ItemType is only known at runtime.
 */
using Bradefen.Core.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace Bradefen.Controls.FileViewer.Converters
{
    public class ComboBoxEditValueConverter : IValueConverter
    {
        public bool EmptyCollectionInsteadOfNull { get; set; }

        /// <summary>
        /// ItemType must be set before ConvertBack runs. If it is null, MakeGenericType throws.
        /// </summary>
        public Type ItemType { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            return value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            var collectionType = typeof(ObservableCollection<>).MakeGenericType(new[]
            {
                ItemType
            });
            if (value == null)
            {
                // EmptyCollectionInsteadOfNull decides whether a cleared selection becomes an
                // empty collection or null.
                return (EmptyCollectionInsteadOfNull ? Activator.CreateInstance(collectionType) : null);
            }

            // Enumerable has a single public method named Cast and a single one named ToList, so
            // looking them up by name finds an unambiguous match.
            var castMethod = typeof(Enumerable).GetMethod("Cast")?.MakeGenericMethod(ItemType);
            var toListMethod = typeof(Enumerable).GetMethod("ToList")?.MakeGenericMethod(ItemType);

            // A value that is not an IEnumerable<object>, such as a list of a value type, throws
            // InvalidCastException here.
            var selectedItems = (IEnumerable<object>)value;
            var castedSelectedItems = castMethod?.Invoke(null, new object[]
            {
            selectedItems.EmptyIfNull()
            });
            // Cast is lazy, so an item that is not an ItemType fails only when ToList enumerates
            // it. Because the call goes through reflection, that error surfaces wrapped in a
            // TargetInvocationException.
            var convertedSelectedItems = toListMethod?.Invoke(null, new object[]
                {
                castedSelectedItems
                });
            // The resulting list is passed to the ObservableCollection constructor, which receives
            // the items in selection order.
            return Activator.CreateInstance(collectionType, convertedSelectedItems);
        }
    }
}
