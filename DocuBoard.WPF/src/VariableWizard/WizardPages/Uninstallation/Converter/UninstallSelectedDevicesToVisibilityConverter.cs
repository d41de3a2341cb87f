/*
 * WPF multi-binding converter that reads only the first bound value as the selection list and
 * ignores any other values.
 */
using System;
using System.Linq;
using System.Windows;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Uninstallation.Converter
{
    /// <summary>
    /// Shows the device uninstall control only when every selected node is a device.
    /// </summary>
    public class UninstallSelectedDevicesToVisibilityConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A missing, unset or non-list first value collapses the control; an empty list makes
            // Any return false, so an empty selection yields Visible.
            if (values == null
                || values.Length == 0
                || values[0] == DependencyProperty.UnsetValue
                || values[0] is not System.Collections.Generic.IList<object> selected
                || selected.Any(x => x is not Entities.GridUninstallationDevice)
            )
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }


        /// <summary>
        /// Throws, so the multi-binding must stay one-way.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
