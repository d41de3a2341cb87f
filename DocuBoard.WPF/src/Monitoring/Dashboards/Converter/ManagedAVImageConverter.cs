/*
 * Chooses the managed antivirus logo for a ManagedAVState value. Images are requested through
 * BitmapCache.RequestBitmap rather than built here, and NoAv or a value of another type gives
 * null, so nothing is drawn.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Converter
{
    public class ManagedAVImageConverter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            ManagedAVState managedAVState;
            if ( value is ManagedAVState )
            {
                managedAVState = (ManagedAVState) value;
            }
            else
            {
                return null;
            }

            object result;

            // Each case assigns result and returns it after the switch; an undefined enum value
            // throws ArgumentOutOfRangeException out of Convert, while a wrongly typed value
            // returned null above.
            switch ( managedAVState )
            {
                case ManagedAVState.NoAv:
                    result = null;
                    break;
                case ManagedAVState.GData:
                    result = BitmapCache.RequestBitmap(ResourceLinks.GDataLogo);
                    break;
                case ManagedAVState.GDataDisabled:
                    result = BitmapCache.RequestBitmap(ResourceLinks.GDataLogoDisabled);
                    break;
                case ManagedAVState.Bitdefender:
                    result = BitmapCache.RequestBitmap(ResourceLinks.BitdefenderLogo);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return result;
        }

        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            throw new NotSupportedException();
        }
    }
}
