/*
 * Maps a reboot setting to the localized text shown for it in WPF views. The switch covers seven
 * members, each returning its own resource string: no reboot, letting the user choose, rebooting
 * after an update, rebooting or shutting down automatically, and always rebooting or shutting
 * down. Null, another type or any other enum value yields beltetra.iid.Ba(). ConvertBack always
 * throws, so use this converter one-way.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WinUpdates.Converter {
    public class RebootSettingsToLocalizableStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (!(value is RebootSettings rebootSetting)) {
                return beltetra.iid.Ba();
            }

            switch (rebootSetting) {
                case RebootSettings.NoReboot:
                    return Resources.LocalizedStrings.RebootSettingsToLocalizableStringConverter_Convert_Nicht_neustarten_oder_herunterfahren;
                case RebootSettings.AllowUserChoice:
                    return Resources.LocalizedStrings.RebootSettingsToLocalizableStringConverter_Convert_Neustart_anfragen;
                case RebootSettings.RebootAfterUpdate:
                    return Resources.LocalizedStrings.RebootSettingsToLocalizableStringConverter_Convert_Nach_Installation_eines_Updates_neustarten;
                // Each of these last four members has its own case and resource entry. A member
                // added to RebootSettings needs a new case here, or it will show the
                // beltetra.iid.Ba() result.
                case RebootSettings.AutoReboot:
                    return Resources.LocalizedStrings.RebootSettingsToLocalizableStringConverter_Convert_Neustarten_wenn_durch_Windows_benötigt;
                case RebootSettings.AutoShutdown:
                    return Resources.LocalizedStrings.RebootSettingsToLocalizableStringConverter_Convert_Herunterfahren_wenn_durch_Windows_benötigt;
                case RebootSettings.AlwaysReboot:
                    return Resources.LocalizedStrings.RebootSettingsToLocalizableStringConverter_Convert_Immer_neustarten_nach_Ausführung_der_Richtlinie;
                case RebootSettings.AlwaysShutDown:
                    return Resources.LocalizedStrings.RebootSettingsToLocalizableStringConverter_Convert_Immer_herunterfahren_nach_Ausführung_der_Richtlinie;
                default:
                    return beltetra.iid.Ba();
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
