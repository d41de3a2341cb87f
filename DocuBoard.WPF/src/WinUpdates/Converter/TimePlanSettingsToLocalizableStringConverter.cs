/*
 * Shows how often a time plan runs (daily, weekly or monthly) as localized text. Null, another
 * type or an unmapped enum value falls back to beltetra.iid.Ba(), and the conversion is one-way.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WinUpdates.Converter {
    public class TimePlanSettingsToLocalizableStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (!(value is TimePlanSettings timePlanSetting)) {
                return beltetra.iid.Ba();
            }

            switch (timePlanSetting) {
                case TimePlanSettings.Daily:
                    return Resources.LocalizedStrings.TimePlanSettingsToLocalizableStringConverter_Convert_Täglich;
                // Weekly and Monthly read resource entries whose keys carry a different prefix
                // from Daily's, and those names must match the resource file exactly.
                case TimePlanSettings.Weekly:
                    return Resources.LocalizedStrings.TimePlanEnumToLocalizeableStringConverter_Convert_Wöchentlich;
                case TimePlanSettings.Monthly:
                    return Resources.LocalizedStrings.TimePlanEnumToLocalizeableStringConverter_Convert_Monatlich;
                default:
                    return beltetra.iid.Ba();
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
