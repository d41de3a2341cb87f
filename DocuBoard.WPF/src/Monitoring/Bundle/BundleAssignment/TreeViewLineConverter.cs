/*
 * Turns a TreeViewItem into a flag that is true when it is the last item of its parent
 * ItemsControl, so tree line templates can treat it differently.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment
{
    internal class TreeViewLineConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var item = (TreeViewItem)value;
            var itemsControl = ItemsControl.ItemsControlFromItemContainer(item);
            // Example: with three items, the container at index 2 gives 2 == 3 - 1, so true. The
            // value must be a TreeViewItem, otherwise the cast throws.
            return itemsControl.ItemContainerGenerator.IndexFromContainer(item) == itemsControl.Items.Count - 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return false;
        }
    }
}
