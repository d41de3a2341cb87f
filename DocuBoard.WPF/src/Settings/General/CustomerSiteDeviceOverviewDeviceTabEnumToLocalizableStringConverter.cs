/*
 * Maps a CustomerSiteDeviceOverviewDeviceTab value to localized tab text for WPF bindings through
 * a switch over three members, each read from the LocalizedStrings resources when the conversion
 * runs. Null, other types and unmatched values yield the unknown text.
 */
using System;
using System.Globalization;
using DocuBoard.DataObjects.Enums;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Settings.General
{
    public class CustomerSiteDeviceOverviewDeviceTabEnumToLocalizableStringConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is CustomerSiteDeviceOverviewDeviceTab enumValue)
            {
                switch (enumValue)
                {
                    case CustomerSiteDeviceOverviewDeviceTab.KUNDENVERLETZUNGEN:
                        return Resources.LocalizedStrings.Verletzungen;
                    case CustomerSiteDeviceOverviewDeviceTab.ACTIVEDEVICES:
                        return Resources.LocalizedStrings.AktiveGeräte;
                    case CustomerSiteDeviceOverviewDeviceTab.ALLESGERAETE:
                        return LocalizedStrings.CustomerSiteDeviceOverviewDeviceTabEnumToLocalizableStringConverter_Convert_Alle_Geräte;
                }
            }

            return Resources.LocalizedStrings.Unbekannt;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any binding that tries to push a value back to its source ends here with an
            // exception, so this converter only suits one-way display.
            throw new NotImplementedException();
        }
    }
}
