/*
 * Gives the localized label for a patch setting. Enabled, disabled, paused and Windows default
 * each return a resource string, and any other input returns beltetra.iid.Ba(). The conversion is
 * one-way.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WinUpdates.Converter {
    public class PatchSettingToLocalizableStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Null or a value that is not a PatchSetting stops here, before the switch.
            if (!(value is PatchSetting patchSetting)) {
                return beltetra.iid.Ba();
            }

            switch (patchSetting) {
                case PatchSetting.Enabled:
                    return Resources.LocalizedStrings.PatchSettingToLocalizableStringConverter_Convert_Aktiv;
                case PatchSetting.Disabled:
                    return Resources.LocalizedStrings.PatchSettingToLocalizableStringConverter_Convert_Inaktiv;
                // Paused and WindowsDefault read resource keys without the converter-name prefix
                // that the first two cases use. Changing those entries changes any other text that
                // reads the same keys.
                case PatchSetting.Paused:
                    return Resources.LocalizedStrings.Diese_Richtlinie_pausieren;
                case PatchSetting.WindowsDefault:
                    return Resources.LocalizedStrings.Windows_Standard;
                default:
                    return beltetra.iid.Ba();
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
