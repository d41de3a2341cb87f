/*
 * Formats a decimal amount with a currency suffix for a grid cell, reading the bound values by
 * position: amount first, precision second, currency third.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Converters
{
    public class ArticlePriceMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var propertyName = string.Empty;
            if (parameter is string)
            {
                propertyName = (string) parameter;
            }

            // A null amount shows an empty cell, while an amount of any other type is shown as
            // zero.
            if (values[0] == null)
            {
                return string.Empty;
            }

            var value = default(decimal);
            if (values[0] is decimal)
            {
                value = (decimal) values[0];
            }

            var currency = string.Empty;
            if (values[2] is string)
            {
                currency = (string) values[2];
            }

            var precision = 2;
            // The bound precision applies only when the converter parameter names Price,
            // PurchasePrice or RawIncome; every other property, or a non-int precision, uses two
            // decimals.
            if (propertyName == "Price" || propertyName == "PurchasePrice" || propertyName == "RawIncome")
            {
                if (values[1] is int)
                {
                    precision = (int) values[1];
                }
            }

            // string.Format here uses the current culture, not the culture argument; under en-US,
            // 1234.5 with precision 3 and currency EUR gives "1,234.500 EUR".
            return string.Format("{0:" + GetPrecisionFormat(precision) + "} {1}", value, currency);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }

        public static string GetPrecisionFormat(int precision)
        {
            return "N" + precision;
        }
    }
}
