/*
 * Picks a background brush for an agent row from its last contact time and status string. Only
 * agents whose status is NoSignalReceived or Offline are colored, by how long ago they were last
 * heard from; every other case returns the default brush. The three brushes are built once per
 * converter instance and reused on each call.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using RMM.Agent.Shared;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Converter
{
    public class LastContactToColorConverter : IMultiValueConverter
    {
        /// <summary>
        /// BrushConverter parses the #AARRGGBB hex text into a brush.
        /// </summary>
        private readonly SolidColorBrush _default = new BrushConverter().ConvertFromString( "#00000000" ) as SolidColorBrush;
        private readonly SolidColorBrush _error = new BrushConverter().ConvertFromString( "#ffff8c8c" ) as SolidColorBrush;
        private readonly SolidColorBrush _warning = new BrushConverter().ConvertFromString( "#ffffff00" ) as SolidColorBrush;

        public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
        {
            DateTime lastContact;
            string status;

            if ( values[ 0 ] is DateTime && values[ 1 ] is string )
            {
                lastContact = (DateTime) values[0];
                status = (string) values[1];

                // Statuses are compared as exact strings against the MonAgentStates constants, so
                // a status differing only in case gets the default brush.
                if ( status != MonAgentStates.NoSignalReceived && status != MonAgentStates.Offline )
                {
                    return _default;
                }
            }
            else
            {
                return _default;
            }

            var now = DateTime.Now;

            // The error test runs first so old contacts are not classed as warnings. Example at
            // now 10:00: contact 09:48 gives 09:58 < 10:00, error; 09:53 fails the 10-minute test
            // but 09:58 < 10:00, warning; 09:57 gives default.
            if ( lastContact.AddMinutes( 10 ) < now )

            {
                return _error;
            }

            if ( lastContact.AddMinutes( 5 ) < now )
            {
                return _warning;
            }
            

            return _default;
        }

        public object[] ConvertBack( object value, Type[] targetTypes, object parameter, CultureInfo culture )
        {
            throw new NotSupportedException();
        }
    }
}
