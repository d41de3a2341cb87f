/*
 * One-way WPF converter that shows an account's customer number, falling back to the account
 * number. Any value that is not an AccountDTO yields an empty string.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Administration.Customer.Converter
{
    public class AccountSearchItemCustomerNumberConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not TaldaLia.Bradefen.WebServices.Entities.Accounts.AccountDTO account)
                return string.Empty;

            // Takes the first account type that carries customer data. For example, types [no
            // data, data with Number "K100"] give "K100", and with no such type the result is
            // account.Number.
            return account.AccountTypes.FirstOrDefault(x => x.CustomerData != null)?.CustomerData.Number ??
                   account.Number;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
