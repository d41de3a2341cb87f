/*
 * Maps a bound value to a WPF Visibility, which is Visible only for a string that holds
 * non-whitespace text.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.TicketView.Converter
{
    public class InternalNoteToVisibillityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var serviceText = value as string;

            // Null, non-string values (null after the as-cast) and whitespace-only text such as "
            // " all fall through to Collapsed, so the element takes no layout space.
            if (!string.IsNullOrWhiteSpace(serviceText))
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
