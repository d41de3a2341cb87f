/*
 * Picks an agent status image from two bound values, the last contact time and an interval in
 * minutes: if contact plus interval is still later than the local clock the online image is built,
 * otherwise the offline one, and mistyped inputs give the error image.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Converter
{
    public class AgentStatusConverter : IMultiValueConverter
    {
        public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
        {
            DateTime lastContact;
            int intervalMinutes;

            if ( values[0] is DateTime && values[1] is int )
            {
                lastContact = (DateTime) values[0];
                intervalMinutes = (int) values[1];
            }
            else
            {
                return new BitmapImage( ResourceLinks.MonCheckError );
            }

            // Example: contact 10:00, interval 15, now 10:10 gives 10:15 > 10:10, so online; at
            // 10:15 or later the strict comparison fails and the offline image is used.
            return lastContact.AddMinutes( intervalMinutes ) > DateTime.Now
                       ? new BitmapImage( ResourceLinks.Zenvirix )
                       : new BitmapImage( ResourceLinks.ZenvirixOffline );
        }

        public object[] ConvertBack( object value, Type[] targetTypes, object parameter, CultureInfo culture )
        {
            throw new NotImplementedException();
        }
    }
}
