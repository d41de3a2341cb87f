/*
 * Shows a planned duration in hours for article and customer discount rows, and leaves other row
 * kinds blank.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using TaldaLia.Bradefen.Controls.PositionGrid.Interfaces;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Converters
{
    public class PlannedDurationToDisplayStringConverter : IMultiValueConverter
    {
        #region methods

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null duration fails the decimal? type test, so it returns UnsetValue rather than
            // "0 h".
            if (!(values[0] is decimal?) || !(values[1] is ReceiptArticleKind))
            {
                return DependencyProperty.UnsetValue;

            }

            var planDuration = (decimal?) values[0];
            var articleKind = (ReceiptArticleKind) values[1];

            switch (articleKind)
            {
                case ReceiptArticleKind.Article:
                case ReceiptArticleKind.CustomerDiscount:
                    // The format adds group separators and drops trailing zeros, so under en-US
                    // 1234.50 becomes "1,234.5 h" and 2.00 becomes "2 h".
                    return $"{planDuration.GetValueOrDefault():#,0.####################} h";
                default: return string.Empty;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
