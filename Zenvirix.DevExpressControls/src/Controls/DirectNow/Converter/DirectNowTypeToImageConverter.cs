/*
 * Maps a DirectNowIdentifier to an image resource for WPF bindings. Windows, Linux and MacOsX get
 * their own icons, and Unknown falls back to the workstation icon. Every other listed identifier
 * returns null, which leaves the bound image empty. Any value that isn't a DirectNowIdentifier,
 * including null, throws ArgumentException.
 */
using System;
using System.Windows.Data;
using Zenvirix.Controls.Resources;
using Bradefen.Interfaces.DirectNow;
namespace Zenvirix.DevExpressControls.Controls.DirectNow.Converter
{
    public class DirectNowTypeToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DirectNowIdentifier directNowIdentifier;
            // A null value fails this type test, so a null input throws instead of producing an
            // empty image.
            if (value is DirectNowIdentifier)
            {
                directNowIdentifier = (DirectNowIdentifier)value;
            }
            else
            {
                throw new ArgumentException("directNowIdentifier");
            }
            
            switch (directNowIdentifier)
            {
                case DirectNowIdentifier.Unknown:
                    return ResourceLinks.Workstation;
                case DirectNowIdentifier.Windows:
                    return ResourceLinks.Windows;
                case DirectNowIdentifier.BackupInfo:
                    return null;
                case DirectNowIdentifier.EmailStatsRequest:
                    return null;
                case DirectNowIdentifier.TrayInformation:
                    return null;
                case DirectNowIdentifier.Linux:
                    return ResourceLinks.Linux;
                case DirectNowIdentifier.MacOsX:
                    return ResourceLinks.Mac;
                case DirectNowIdentifier.Win98Hardware:
                    return null;
                case DirectNowIdentifier.Win98Software:
                    return null;
                case DirectNowIdentifier.Win98Info:
                    return null;
                case DirectNowIdentifier.NMAP:
                    return null;
                case DirectNowIdentifier.MsSqlInformation:
                    return null;
                case DirectNowIdentifier.NetworkScanResult:
                    return null;
                case DirectNowIdentifier.ConnectionHostError:
                    return null;
                case DirectNowIdentifier.HardwareInformationChanged:
                    return null;
                default:
                    // Reached for a value outside the listed cases, such as an integer cast to the
                    // enum. A new identifier needs its own case here, or binding it will throw.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting an image back to an identifier is not supported, so this converter only
            // suits one-way bindings.
            throw new NotSupportedException();
        }
    }
}
