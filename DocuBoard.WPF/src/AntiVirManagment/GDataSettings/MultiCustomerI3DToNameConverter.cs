/*
 * Multi-value converter that turns a customer I3D (values[0], an int) into that customer's name,
 * looked up in values[1]. Every unusable input, and any unknown id, gives an empty string rather
 * than an exception.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings
{
    public class MultiCustomerI3DToNameConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values[0] == null || values.Any(x => x == DependencyProperty.UnsetValue))
            {
                return string.Empty;
            }

            int customerI3D;
            if (values[0] is int i)
            {
                customerI3D = i;
            }
            else
            {
                return string.Empty;
            }

            // Only a BindableCollection<CustomerPreviewDTO> is accepted, which is the type of
            // GDataSettingsViewModel.Customers; any other list type yields empty text.
            if(!(values[1] is BindableCollection<CustomerPreviewDTO> customers))
            {
                return string.Empty;
            }

            // The first customer with a matching I3D is used. No match or a null Name both give an
            // empty string.
            var customer = customers.FirstOrDefault(x => x.I3D == customerI3D);
            return customer?.Name ?? string.Empty;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
