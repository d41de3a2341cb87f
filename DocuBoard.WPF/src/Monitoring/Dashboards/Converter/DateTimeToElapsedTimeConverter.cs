/*
 * Formats a timestamp either as a full local date and time or as the time passed until now. The
 * incoming DateTime is read as UTC, converted to local time, then either formatted with the "f"
 * pattern or subtracted from DateTime.Now and rendered by ToReadableString.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.Extensions;
using Zenvirix.Controls.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Converter
{
    public class DateTimeToElapsedTimeConverter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            DateTime time;
            if ( value is DateTime )
            {
                time = (DateTime) value;
            }
            else
            {
                return null;
            }

            // SpecifyKind relabels the value as UTC without changing its ticks, so a value
            // arriving as Local or Unspecified is also read as UTC.
            DateTime utc = DateTime.SpecifyKind( time, DateTimeKind.Utc );
            DateTime localTime;
            try
            {
                localTime = TimeZoneInfo.ConvertTimeFromUtc( utc, TimeZoneInfo.Local );
            }
            catch
            {
                // Its already in local time
                localTime = utc;
            }  


            // Passing the FULLDATETIME constant as parameter selects the absolute format; any
            // other parameter or none gives the elapsed form. A null culture falls back to the
            // current culture.
            if ( parameter?.ToString() == TaldaLia.Managed.Helpers.TimeSpanConverter.FULLDATETIME )
            {
                return localTime.ToString( "f", culture ?? CultureInfo.CurrentCulture );
            }

            // A timestamp in the future gives a negative delta here.
            var delta = DateTime.Now - localTime;

            return delta.ToReadableString();
        }

        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            throw new NotSupportedException();
        }
    }
}
