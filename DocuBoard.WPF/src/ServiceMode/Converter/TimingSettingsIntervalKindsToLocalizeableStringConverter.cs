/*
 * Maps a TimingSettingsIntervalKinds value to its localized name from LocalizedStrings for one-way
 * bindings. TimingSettingsTextConverter reads the same resource keys when it builds its longer
 * schedule text.
 */
using Bradefen.Interfaces.Time;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.ServiceMode.Converter
{
    public class TimingSettingsIntervalKindsToLocalizeableStringConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or a value of another type skips the switch and returns an empty string.
            if (value is TimingSettingsIntervalKinds timingSettingsIntervalKinds)
            {
                // Daily, Weekly, Monthly, Quarterly and Yearly each have a resource string. Any
                // other value falls through to the empty result below.
                switch (timingSettingsIntervalKinds)
                {
                    case TimingSettingsIntervalKinds.Daily:
                        return Resources.LocalizedStrings.TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Täglich;
                    case TimingSettingsIntervalKinds.Weekly:
                        return Resources.LocalizedStrings.TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Wöchentlich;
                    case TimingSettingsIntervalKinds.Monthly:
                        return Resources.LocalizedStrings.TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Monatlich;
                    case TimingSettingsIntervalKinds.Quarterly:
                        return Resources.LocalizedStrings.TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Quartalsweise;
                    case TimingSettingsIntervalKinds.Yearly:
                        return Resources.LocalizedStrings.TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Jährlich;
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Reverse conversion throws, so the binding must not write back.
            throw new NotImplementedException();
        }

        #endregion
    }
}
