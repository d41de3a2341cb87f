/*
 * A one-way WPF converter that returns true only when the bound value is a manufacturer tree item
 * view model, and false for any other value, including null. ConvertBack always throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Views.ServerRack.EditView.Tree;

namespace DocuBoard.WPF.Views.ServerRack.EditView.Converter
{
    public class SelectedTreeItemIsManufacturerToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ServerRackManufacturerTreeItemViewModel)
            {
                return true;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
