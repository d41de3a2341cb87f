/*
 * Projects a list of customer cost centers into a new list of their DisplayText strings;
 * ConvertBack is not supported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using TaldaLia.Bradefen.Controls.PositionGrid.Interfaces;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Converters
{
    public class CustomerCostCentersToStringListConverter : IValueConverter
    {
        #region methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only an IList<ICustomerCostCenter> is converted; any other value, null included,
            // passes through unchanged.
            if (!(value is IList<ICustomerCostCenter> costCenters))
            {
                return value;
            }

            return costCenters.Select(f => f.DisplayText).ToList();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
