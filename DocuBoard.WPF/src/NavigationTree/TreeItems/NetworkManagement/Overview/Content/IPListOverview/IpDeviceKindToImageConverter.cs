/*
 * Maps an IpDeviceKind value to a new BitmapImage built from a matching ResourceLinks entry, for
 * display in bindings. Any other input yields null, so nothing is shown. The conversion only works
 * one way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview
{
    /// <summary>
    ///     Converter zum konvertieren des IpDeviceKind eines IPInformationModels in das passende Symbol.
    /// </summary>
    public class IpDeviceKindToImageConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            IpDeviceKind deviceKind;
            // A value that is not an IpDeviceKind, including null, returns null, so the bound
            // image stays empty instead of throwing.
            if (value is IpDeviceKind kind)
                deviceKind = kind;
            else
                return null;

            // Each call builds a fresh BitmapImage from the chosen resource URI, so rows with the
            // same kind do not share one image instance.
            switch (deviceKind)
            {
                case IpDeviceKind.WindowsDevice:
                    return new BitmapImage(ResourceLinks.Windows);
                case IpDeviceKind.MacDevice:
                    return new BitmapImage(ResourceLinks.Mac);
                case IpDeviceKind.LinuxDevice:
                    return new BitmapImage(ResourceLinks.Linux);
                case IpDeviceKind.SnmpDevice:
                    return new BitmapImage(ResourceLinks.SNMP);
                // NetworkDevice uses the Router image rather than an image with a matching name.
                case IpDeviceKind.NetworkDevice:
                    return new BitmapImage(ResourceLinks.Router);
                case IpDeviceKind.SwitchDevice:
                    return new BitmapImage(ResourceLinks.Switch);
                case IpDeviceKind.NetworkDiscoveryObject:
                    return new BitmapImage(ResourceLinks.Networkservices);
                // Kinds not listed here, including any added to the enum later, produce no image.
                default:
                    return null;
            }
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter cannot be used in a two-way binding, because any write back from the
            // view throws.
            throw new NotSupportedException();
        }

        #endregion IValueConverter Members
    }
}
