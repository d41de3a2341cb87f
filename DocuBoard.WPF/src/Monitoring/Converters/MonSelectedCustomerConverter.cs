/*
 * Multi-binding converter that shows a customer's name from a selected customer id and a customer
 * list. It expects exactly two bound values and returns null for anything it cannot resolve. When
 * no id is selected, it can show a localized global label instead.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
    public class MonSelectedCustomerConverter : IMultiValueConverter
    {
        /// <summary>
        /// When true, a non-int first value shows the global label rather than nothing.
        /// </summary>
        public bool NullMeansGlobal { get; set; }
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length != 2)
                return null;
            BindableCollection<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO> customers;

            int customerI3d;

            // A null or non-int selection ends here, before the list is read.
            if (values[0] is int selectedCustomerI3D)
                customerI3d = selectedCustomerI3D;
            else if (NullMeansGlobal)
                return LocalizedStrings.MonEditCheckBundleAssignmentViewModel_Load_Global;
            else
                return null;

            // Any value that is not this exact collection type gives null.
            customers = values[1] as BindableCollection<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO>;
            if (customers == null)
                return null;

            // An id with no matching customer yields null, so the target shows nothing.
            var selectedCustomer = customers.FirstOrDefault(customer => customer.I3D == customerI3d);  

            return selectedCustomer?.Name;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
