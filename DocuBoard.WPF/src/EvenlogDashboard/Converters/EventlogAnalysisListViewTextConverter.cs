/*
 * Formats two bound values as one localized text for a multi-binding: a label, then "a / b", then
 * a second localized string.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.EvenlogDashboard.Converters
{
    public class EventlogAnalysisListViewTextConverter : IMultiValueConverter
    {

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or DependencyProperty.UnsetValue in any slot, as before all bindings resolve,
            // gives empty text rather than a partial label.
            if (values.Any(x => x is null) || values.Any(x => x == DependencyProperty.UnsetValue))
                return string.Empty;

            // Uses only values[0] and values[1]; for 3 and 12 the middle reads " 3 / 12 ".
            return LocalizedStrings.EventlogAnalysisListViewTextConverter_Convert_Event + " " + values[0]?.ToString() + " / " + values[1]?.ToString() + " " + LocalizedStrings.Geräte;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
