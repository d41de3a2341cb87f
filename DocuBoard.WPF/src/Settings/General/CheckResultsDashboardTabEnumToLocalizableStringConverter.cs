/*
 * Turns a CheckResultsDashboardTab value into its localized display text for WPF bindings, reading
 * each handled tab's text from the LocalizedStrings resources. Null, values of any other type and
 * tab values without a case fall through to the shared unknown text. The culture and parameter
 * arguments are not used, and converting back throws, so bindings using it must not write to their
 * source.
 */
using System;
using System.Globalization;
using DocuBoard.DataObjects.Enums;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Settings.General
{
    public class CheckResultsDashboardTabEnumToLocalizableStringConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is CheckResultsDashboardTab enumValue)
            {
                switch (enumValue)
                {
                    case CheckResultsDashboardTab.GRID:
                        return LocalizedStrings.CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Gridansicht;
                    case CheckResultsDashboardTab.LIST:
                        return LocalizedStrings.CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Listenansicht;
                    case CheckResultsDashboardTab.QCCONFIG:
                        return LocalizedStrings.CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Schnellkonfiguration;
                    case CheckResultsDashboardTab.ALARMS:
                        // Unlike the other tabs, this one uses a general resource entry rather
                        // than one named after this converter.
                        return Resources.LocalizedStrings.AlarmeÜbersicht;
                    case CheckResultsDashboardTab.FAILEDUPDATES:
                        return LocalizedStrings.CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Fehlgeschlagene_Updates;
                }
            }

            return Resources.LocalizedStrings.Unbekannt;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
