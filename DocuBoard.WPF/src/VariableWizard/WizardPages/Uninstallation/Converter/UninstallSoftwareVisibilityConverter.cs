/*
 * Shows the uninstall element only when the first bound value holds exactly one selected node and
 * that node is software. Every other case returns Hidden, which keeps the element's layout space.
 */
using System;
using System.Linq;
using System.Windows;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Uninstallation.Converter
{
    public class UninstallSoftwareVisibilityConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values == null
                || values.Length == 0)
                return Visibility.Hidden;

            var selectedNodes = values[0] as System.Collections.Generic.IEnumerable<object>;
            if (selectedNodes == null)
                return Visibility.Hidden;

            // Reuses the array when the selection already is one. Otherwise it materializes the
            // sequence once, so that counting and indexing do not enumerate it twice.
            var nodes = (selectedNodes as object[]) ?? selectedNodes.ToArray();

            var onlyOneItemSelected = nodes.Count();
            // For example, two selected software nodes give a count of 2 and therefore Hidden.
            if (onlyOneItemSelected == 0 || onlyOneItemSelected > 1)
                return Visibility.Hidden;


            if (nodes[0] is Entities.GridUninstallationDeviceSoftware)
                return Visibility.Visible;

            return Visibility.Hidden;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
