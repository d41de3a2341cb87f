/*
 * Turns a RestartRequestDelaySettings value into its display text, taken from the LocalizedStrings
 * resources, for one-way WPF bindings.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.ServiceMode.Converter
{
    public class RestartRequestDelaySettingsToLocalizedStringsConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The pattern match rejects null and every other type, so those inputs fall through to
            // the empty string.
            if (value is RestartRequestDelaySettings restartRequestDelay)
            {
                // Each of the five handled values returns its own resource string. Any other enum
                // value leaves the switch without a return.
                switch (restartRequestDelay)
                {
                    case RestartRequestDelaySettings.Minuten15:
                        return Resources.LocalizedStrings.RestartDelayOptionsToLocalizedStringsConverter_Convert__15_Minuten;
                    case RestartRequestDelaySettings.Minuten30:
                        return Resources.LocalizedStrings.RestartDelayOptionsToLocalizedStringsConverter_Convert__30_Minuten;
                    case RestartRequestDelaySettings.Stunde1:
                        return Resources.LocalizedStrings.RestartDelayOptionsToLocalizedStringsConverter_Convert_1_Stunde;
                    case RestartRequestDelaySettings.Stunden2:
                        return Resources.LocalizedStrings.RestartDelayOptionsToLocalizedStringsConverter_Convert__2_Stunden;
                    case RestartRequestDelaySettings.Stunden4:
                        return Resources.LocalizedStrings.RestartDelayOptionsToLocalizedStringsConverter_Convert__4_Stunden;
                }
            }

            // Unmatched input gives empty text, so the bound control shows nothing instead of
            // failing.
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack throws, so this converter only suits OneWay or OneTime bindings.
            throw new NotImplementedException();
        }

        #endregion
    }
}
