/*
 * Multi-value converter that decides whether the second termination deadline is enabled. values[0]
 * carries the contract extension kind and values[1] the first deadline's kind as an int.
 */
using Bradefen.Interfaces.Sales.CustomerAssets.Contracts.Settings;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Bradefen.Controls.AccountContracts.Converters
{
    /// <summary>
    /// Determines the if the second termination deadline can be set
    /// </summary>
    public class MultiBooleanEnabledTerminationDeadline2 : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Disabled when the extension kind is None or the first kind is 0, and enabled for
            // values of any other type. Fewer than two entries throw IndexOutOfRangeException
            // unless the first is None.
            if (values[0] is ContractExtensionKind contractExtensionKind && contractExtensionKind == ContractExtensionKind.None ||
                values[1] is int contractDeadlineKind1 && contractDeadlineKind1 == 0)
                return false;
            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
