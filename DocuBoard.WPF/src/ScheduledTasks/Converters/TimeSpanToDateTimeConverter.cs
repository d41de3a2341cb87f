/*
 * Binding converter that shows a TimeSpan as a time on 2000-01-01 and turns a DateTime back into
 * its time of day; null passes through in both directions.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.ScheduledTasks.Converters
{
    public class TimeSpanToDateTimeConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            if (value == null) return null;
            var ts = (TimeSpan)value;

            // Days and milliseconds are dropped, so 1.02:30:15.5 becomes 2000-01-01 02:30:15 and
            // converts back to 02:30:15.
            return new DateTime(2000, 1, 1, ts.Hours, ts.Minutes, ts.Seconds);
        }

        public object? ConvertBack(object value, Type targetType, object? parameter, CultureInfo culture)
        {
            var date = (DateTime?)value;
            return date?.TimeOfDay;
        }
    }
}
