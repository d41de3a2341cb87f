/*
 * Maps between the integer duration unit stored on a contract and the ContractDurationKind enum
 * for WPF bindings: 0 is days, 1 months and 2 years. Convert returns null for input that is not an
 * int or for any other number.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using Bradefen.Interfaces.Sales.Receipts.ContractLists;

namespace Bradefen.Controls.AccountContracts.Converters
{
    public class IntToDurationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int)
            {
                switch ((int)value)
                {
                    case 0:
                        return ContractDurationKind.Days;

                    case 1:
                        return ContractDurationKind.Months;

                    case 2:
                        return ContractDurationKind.Years;
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the three known enum values map back to a boxed int. Anything else, including
            // null, yields null.
            if (value is ContractDurationKind)
            {
                switch ((ContractDurationKind)value)
                {
                    case ContractDurationKind.Days:
                        return 0;

                    case ContractDurationKind.Months:
                        return 1;

                    case ContractDurationKind.Years:
                        return 2;
                }
            }
            return null;
        }
    }
}
