/*
 * Filters a customer list for a search box in a multi-binding, where values[0] is the customer
 * collection and values[1] the search text. A customer stays in the result when the lowercased
 * text occurs in its name, in any of its client site names, or in any device name under any device
 * kind of those clients. A null or blank search text returns the whole collection unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using DocuBoard.WPF.Views.CometBackup.Views.TreeView;

namespace DocuBoard.WPF.Views.CometBackup.Views.Converter;

public class CustomerSearchConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values[0] == null)
            return values[0];

        if (values[0] is not IEnumerable<ManagedBackupClientsModel> customers)
            return new ArgumentException(string.Format(WPF.Resources.LocalizedStrings.CustomerSearchConverter_Convert__0__is_no_search_enumerable, values[0]?.GetType()));

        var searchText = values[1] as string;

        if (searchText == null)
            return customers;


        // Lowercasing both the search text and each compared name makes the match
        // case-insensitive; for example, "Srv" becomes "srv" and finds the device "SRV-01".
        searchText = searchText.ToLower();

        if (string.IsNullOrWhiteSpace(searchText))
            return customers;

        // Where is lazy, so the filter runs again each time the bound list enumerates the result.
        return customers.Where(customer =>
        {
            if (customer.CustomerName.ToLower().Contains(searchText))
                return true;

            if (customer.MspCustomerClients.Any(y => y.CustomerSiteName.ToLower().Contains(searchText)))
                return true;

            if (customer.MspCustomerClients.SelectMany(y => y.DeviceKinds).SelectMany(z => z.Devices)
                    .Any(a => a.DeviceName.ToLower().Contains(searchText)))
                return true;

            return false;
        });
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
