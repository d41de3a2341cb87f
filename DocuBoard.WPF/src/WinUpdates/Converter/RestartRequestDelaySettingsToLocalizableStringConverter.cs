/*
 * Converts a restart request delay into localized text naming its length, for use in WPF bindings.
 * Five delays, from fifteen minutes to four hours, each return a resource string. Null or a value
 * of another type returns the beltetra.iid.Ba() result before the switch. The conversion is
 * one-way.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WinUpdates.Converter {
    public class RestartRequestDelaySettingsToLocalizableStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // This early return catches inputs that are not a RestartRequestDelaySettings at all,
            // including null.
            if (!(value is RestartRequestDelaySettings restartRequestDelaySetting)) {
                return beltetra.iid.Ba();
            }

            // Each delay shows the text of its own length.
            switch (restartRequestDelaySetting) {
                case RestartRequestDelaySettings.FifteenMinutes:
                    return Resources.LocalizedStrings.RestartRequestDelaySettingsToLocalizableStringConverter_Convert__15_Minuten;
                case RestartRequestDelaySettings.ThirtyMinutes:
                    return Resources.LocalizedStrings.RestartRequestDelaySettingsToLocalizableStringConverter_Convert__30_Minuten;
                case RestartRequestDelaySettings.SixtyMinutes:
                    return Resources.LocalizedStrings.RestartRequestDelaySettingsToLocalizableStringConverter_Convert_einer_Stunde;
                case RestartRequestDelaySettings.OneHundredTwentyMinutes:
                    return Resources.LocalizedStrings.RestartRequestDelaySettingsToLocalizableStringConverter_Convert_zwei_Stunden;
                case RestartRequestDelaySettings.FourHours:
                    return Resources.LocalizedStrings.RestartRequestDelaySettingsToLocalizableStringConverter_Convert_vier_Stunden;
                // A delay with no text of its own length (forty-five minutes, for one) gets the fallback
                // text.
                default:
                    return beltetra.iid.Ba();
            }
        }
        /// <summary>
        /// Any attempt to turn text back into a delay throws NotSupportedException, so a two-way
        /// binding through this converter fails on write-back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
