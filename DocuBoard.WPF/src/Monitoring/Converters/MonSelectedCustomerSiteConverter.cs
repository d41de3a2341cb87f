/*
 * Multi-binding converter that shows a customer site's name from a selected site id and a site
 * list. It expects exactly two values. A missing id, an unexpected list type or an id with no
 * match gives null.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
    public class MonSelectedCustomerSiteConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length != 2)
                return null;

            int customerSiteI3d;

            // A null or non-int first value gives null rather than an error.
            if (values[0] is int selectedCustomerSiteI3D)
                customerSiteI3d = selectedCustomerSiteI3D;
            else
                return null;

            // Only a BindableCollection of CustomerSite is searched; other types give null.
            var customers = values[1] as BindableCollection<CustomerSite>;

            if (customers == null)
                return null;

            var customer = customers.FirstOrDefault(customerSite => customerSite.I3D == customerSiteI3d);

            return customer?.Name;
        }

        /// <summary>
        /// One-way only; converting back throws.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
