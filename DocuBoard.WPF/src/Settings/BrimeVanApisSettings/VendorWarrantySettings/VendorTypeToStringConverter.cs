/*
 * WPF binding converter that turns a vendor warranty API type into a display label. Lenovo, Dell
 * and HP map to fixed names. Any other enum value, or a value that is not of this enum type (null
 * included), yields "Unknown Vendor".
 */
using TaldaLia.Bradefen.WebServices.Entities.VendorWarrantyApi;
using System;
using System.Globalization;
using System.Windows.Data;


namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.VendorWarrantySettings
{
    public class VendorTypeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is VendorWarrantyApiSettingsType vendorType)
            {
                switch (vendorType)
                {
                    case VendorWarrantyApiSettingsType.Lenovo:
                        return "Lenovo Warranty API";
                    case VendorWarrantyApiSettingsType.Dell:
                        return "Dell Warranty API";
                    case VendorWarrantyApiSettingsType.HP:
                        return "HP Warranty API";
                    default:
                        return "Unknown Vendor";
                }
            }
            return "Unknown Vendor";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter works in one direction only: converting a label back throws, so a
            // binding must not write through it to its source.
            throw new NotImplementedException();
        }
    }
}
